/*
 * Runs once per run, across all instances, through a static flag. It records the original screen
 * size, then halves the full-screen resolution when the screen is at least twice the minimum size
 * in both directions.
 */
using System.Linq;
using UnityEngine;

public class SetResolution : MonoBehaviour
{
	const int MIN_WIDTH = 480;
	const int MIN_HEIGHT = 800;

	static bool ran = false;

	void Start() {
		FixResolution();
	}

	private void FixResolution() {
		if (ran) {
			return;
		}
		ran = true;

		OriginalResolution = new Vector2(Screen.width, Screen.height);

		// Integer division: 1080x1920 gives 2 and 2, so the resolution is halved to 540x960, while
		// 720x1280 gives 1 and stays unchanged.
		float checkWidth  = Screen.width  / MIN_WIDTH;
		float checkHeight = Screen.height / MIN_HEIGHT;
		float rescale = Mathf.Min(checkWidth, checkHeight);

		// Can't have a rescale less than 1 or higher than 2.
		float amt = Mathf.Clamp (rescale, 1, 2);

		Screen.SetResolution(
			Mathf.FloorToInt(Screen.width  / amt),
			Mathf.FloorToInt(Screen.height / amt),
			true
		);
    }

	public static Vector2 OriginalResolution { get; private set; }
}
