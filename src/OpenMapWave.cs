using UnityEngine;

/// <summary>
/// The two plans of waves for the open map. Early waves are a few jeeps and hummers; heavier
/// ground types join as the wave number grows, and aircraft from wave 20, more of them past waves
/// 40 and 50. The plans are different mixes of the same kinds.
/// </summary>
public class OpenMapWave
{
	/// <summary>
	/// Plan set 1: fills every slot of the array, one wave per slot.
	/// </summary>
	public static void Map4(ref Wave[] waves)
	{
		WaveCreater waveCreater = new WaveCreater(ref waves);
		for(int w = 0; w < waves.Length; w++) {
			waveCreater.Create(1 + Count(w, 0, 4), Count(w, 2, 5), Count(w, 8, 6), Count(w, 12, 8), Count(w, 20, 10),
			                   Count(w, 16, 8), Count(w, 24, 10), Count(w, 28, 10), Count(w, 32, 12), Count(w, 40, 12),
			                   Count(w, 44, 12), Count(w, 48, 12), Count(w, 56, 12), Count(w, 50, 12), Count(w, 64, 8));
		}
	}

	/// <summary>
	/// Plan set 2: the same kinds as plan set 1, more hummers and trucks and fewer jeeps.
	/// </summary>
	public static void Map5(ref Wave[] waves)
	{
		WaveCreater waveCreater = new WaveCreater(ref waves);
		for(int w = 0; w < waves.Length; w++) {
			waveCreater.Create(1 + Count(w, 0, 6), 1 + Count(w, 1, 4), Count(w, 6, 5), Count(w, 10, 6), Count(w, 24, 8),
			                   Count(w, 14, 7), Count(w, 20, 8), Count(w, 26, 9), Count(w, 30, 10), Count(w, 42, 10),
			                   Count(w, 40, 10), Count(w, 46, 10), Count(w, 54, 10), Count(w, 52, 10), Count(w, 60, 10));
		}
	}

	/// <summary>
	/// None before wave "from", then one more every "every" waves.
	/// </summary>
	private static int Count(int wave, int from, int every)
	{
		if(wave < from) {
			return 0;
		}
		return 1 + (wave - from) / every;
	}
}
