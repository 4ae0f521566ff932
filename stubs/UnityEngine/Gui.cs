// Stand-in for the Unity engine: a GUI that draws nothing but records what it is asked for, styles and assets.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum FontStyle { Normal, Bold }
	public enum TextAnchor { UpperLeft, MiddleCenter }
	public enum ScaleMode { StretchToFill }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public int fontSize;
		public Font font;

		public GUIStyle() { }

		public GUIStyle(GUIStyle other)
		{
			normal.textColor = other.normal.textColor;
			fontStyle = other.fontStyle;
			alignment = other.alignment;
			fontSize = other.fontSize;
			font = other.font;
		}
	}

	/// <summary>
	/// Records each label, texture and button of the frame, in order, for the host and the tests to read.
	/// Buttons answer the host's mouse: RepeatButton while it is down inside, Button on the frame it goes down.
	/// </summary>
	public static class GUI
	{
		public record Drawn(string Kind, Rect Rect, string Text, Texture2D Texture);

		public static readonly List<Drawn> drawn = new List<Drawn>();

		public static void Label(Rect position, string text, GUIStyle style) { drawn.Add(new Drawn("Label", position, text, null)); }

		public static bool Button(Rect position, string text, GUIStyle style) { return Press(new Drawn("Button", position, text, null), true); }

		public static bool Button(Rect position, Texture2D image, GUIStyle style) { return Press(new Drawn("Button", position, null, image), true); }

		public static bool RepeatButton(Rect position, Texture2D image, GUIStyle style) { return Press(new Drawn("RepeatButton", position, null, image), false); }

		public static void DrawTexture(Rect position, Texture2D image) { drawn.Add(new Drawn("Texture", position, null, image)); }

		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode, bool alphaBlend) { DrawTexture(position, image); }

		static bool Press(Drawn button, bool onlyWhenGoingDown)
		{
			drawn.Add(button);
			return Input.mouseDown && !(onlyWhenGoingDown && Input.mouseWasDown) && button.Rect.Contains(Input.mouse);
		}
	}

	public class Texture2D : Object
	{
		public readonly int width, height;
		readonly Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public void SetPixels(Color[] colors) { colors.CopyTo(pixels, 0); }
		public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
		public Color GetPixel(int x, int y) { return pixels[y * width + x]; }
		public void Apply() { }
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class Font : Object
	{
	}

	/// <summary>
	/// Reads the Resources folder beside the build output, or the one the host points it at:
	/// name.txt is a TextAsset, name.png a Texture2D, name.ttf a Font.
	/// </summary>
	public static class Resources
	{
		public static string path = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string name)
		{
			return Assets(Path.GetDirectoryName(name), Path.GetFileName(name) + ".*").FirstOrDefault();
		}

		public static Object[] LoadAll(string folder)
		{
			return Assets(folder, "*");
		}

		static Object[] Assets(string folder, string pattern)
		{
			string directory = Path.Combine(path, folder);
			if (!Directory.Exists(directory))
				return new Object[0];
			return Directory.GetFiles(directory, pattern).Select(LoadFile).Where(asset => asset != null)
				.OrderBy(asset => asset.name, StringComparer.Ordinal).ToArray();
		}

		static Object LoadFile(string file)
		{
			Object asset;
			switch (Path.GetExtension(file))
			{
				case ".txt":
					asset = new TextAsset { text = File.ReadAllText(file) };
					break;
				case ".png":
					// The size stands in the PNG header, after the signature and the IHDR chunk's length and type.
					byte[] png = File.ReadAllBytes(file);
					asset = new Texture2D(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)));
					break;
				case ".ttf":
					asset = new Font();
					break;
				default:
					return null;
			}
			asset.name = Path.GetFileNameWithoutExtension(file);
			return asset;
		}
	}
}
