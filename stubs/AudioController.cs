// Stand-in for the AudioController plug-in (audio, not rebuilt): prints what would play.
public static class AudioController {
	public static void Play(string audioID) {
		System.Console.WriteLine("Audio: " + audioID);
	}

	public static void PlayMusic(string audioID) {
		System.Console.WriteLine("Music: " + audioID);
	}
}
