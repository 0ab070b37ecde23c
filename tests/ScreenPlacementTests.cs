using UnityEngine;
using Xunit;

public class ScreenPlacementTests {

	[Fact]
	public void PlacesAtTheScreenPlaceWithTheOffsetAndTheGivenCamera () {
		Game.Start("GoogleGPGSTest");
		GameObject target = new GameObject("target");
		target.ScreenPlacement(ScreenPosition.LowerLeft, new Vector2(48, 80));
		Assert.Equal(-2.4f, target.transform.position.x, 3);
		Assert.Equal(-4f, target.transform.position.y, 3);

		GameObject other = new GameObject("other camera");
		other.transform.position = new Vector3(1, 2, -10);
		target.transform.ScreenPlacement(ScreenPosition.UpperRight, other.AddComponent<Camera>());
		Assert.Equal(4f, target.transform.position.x, 3);
		Assert.Equal(7f, target.transform.position.y, 3);
	}
}
