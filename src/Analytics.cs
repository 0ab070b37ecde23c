/*
 * Shares one GoogleUniversalAnalytics instance, created on first use, through a static field.
 */
using UnityEngine;

public class Analytics {
	
	public static GoogleUniversalAnalytics gua = new GoogleUniversalAnalytics();
}
