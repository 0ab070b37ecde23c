/*
 * Checks the ScreenPlacement extension on GameObject and Transform in the GoogleGPGSTest scene. It
 * places an object at one of nine screen places, moved inward by a pixel offset, and uses either
 * the default camera or one that is passed in.
 */
using UnityEngine;
using Xunit;

public class ScreenPlacementTests {

	[Fact]
	public void PlacesAtTheScreenPlaceWithTheOffsetAndTheGivenCamera () {
		Game.Start("GoogleGPGSTest");
		GameObject target = new GameObject("target");
		// The expected values fit a view 6 by 10 units wide at 80 pixels per unit: -3 + 48/80 =
		// -2.4 and -5 + 80/80 = -4.
		target.ScreenPlacement(ScreenPosition.LowerLeft, new Vector2(48, 80));
		Assert.Equal(-2.4f, target.transform.position.x, 3);
		Assert.Equal(-4f, target.transform.position.y, 3);

		GameObject other = new GameObject("other camera");
		other.transform.position = new Vector3(1, 2, -10);
		// No offset is given here, so the upper right of a camera at (1, 2) gives 1 + 3 = 4 and 2
		// + 5 = 7.
		target.transform.ScreenPlacement(ScreenPosition.UpperRight, other.AddComponent<Camera>());
		Assert.Equal(4f, target.transform.position.x, 3);
		Assert.Equal(7f, target.transform.position.y, 3);
	}

	// 48, 80 pixels in from the place's edges; the middle ones move right and down
	[Theory]
	[InlineData(ScreenPosition.UpperLeft, -2.4f, 4f)]
	[InlineData(ScreenPosition.UpperMiddle, 0.6f, 4f)]
	[InlineData(ScreenPosition.UpperRight, 2.4f, 4f)]
	[InlineData(ScreenPosition.Left, -2.4f, -1f)]
	[InlineData(ScreenPosition.Middle, 0.6f, -1f)]
	[InlineData(ScreenPosition.Right, 2.4f, -1f)]
	[InlineData(ScreenPosition.LowerLeft, -2.4f, -4f)]
	[InlineData(ScreenPosition.LowerMiddle, 0.6f, -4f)]
	[InlineData(ScreenPosition.LowerRight, 2.4f, -4f)]
	public void EachOfTheNinePlaces (ScreenPosition position, float x, float y) {
		Game.Start("GoogleGPGSTest");
		Transform target = new GameObject("target").transform;
		// In the middle row and column the offset is added to the centre: 0 + 0.6 for x and 0 - 1
		// for y.
		target.ScreenPlacement(position, new Vector2(48, 80));
		Assert.Equal(x, target.position.x, 3);
		Assert.Equal(y, target.position.y, 3);
	}
}
