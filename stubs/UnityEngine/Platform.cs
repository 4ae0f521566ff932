// Stand-in for the Unity engine: screen, time, input set by the host, the application and its stores.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; private set; } = 640;
		public static int height { get; private set; } = 960;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get; } = 0.02f;
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public enum KeyCode { LeftArrow, RightArrow, UpArrow, A, Z }

	public struct Touch
	{
		// From the bottom left corner of the screen.
		public Vector2 position;
	}

	/// <summary>
	/// The keys held, the touches and the mouse are set by the host.
	/// </summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Touch[] touches = new Touch[0];

		// The mouse in GUI coordinates (from the top left corner), and whether its button is down.
		public static Vector2 mouse;
		public static bool mouseDown;
		internal static bool mouseWasDown;

		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
	}

	public enum RuntimePlatform { WindowsPlayer, OSXPlayer, LinuxPlayer, IPhonePlayer }

	public enum SystemLanguage { English, German, French, Spanish, Russian, Chinese, Japanese, Korean, Unknown }

	public static class Application
	{
		public static int loadedLevel { get; private set; }

		public static RuntimePlatform platform
		{
			get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer; }
		}

		public static SystemLanguage systemLanguage
		{
			get
			{
				// "Korean (South Korea)" names Korean
				string language = CultureInfo.CurrentCulture.EnglishName.Split(' ')[0];
				SystemLanguage result;
				return Enum.TryParse(language, out result) ? result : SystemLanguage.Unknown;
			}
		}

		// There is no Pro licence here, and nothing gives one.
		public static bool HasProLicense() { return false; }

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Engine.Clear();
		}

		public static void LoadLevelAsync(int index) { LoadLevel(index); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { ints[key] = value; }

		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}
}
