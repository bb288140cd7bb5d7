// Stand-in for OpenTK.Graphics.ES11's GL (Xamarin's Android OpenTK): records each frame's clear colour, bound textures and draws, and draws nothing.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace OpenTK.Graphics.ES11
{
	public enum All
	{
		Zero = 0,
		One = 1,
		Lines = 0x0001,
		Triangles = 0x0004,
		OneMinusSrcAlpha = 0x0303,
		Back = 0x0405,
		Ccw = 0x0901,
		CullFace = 0x0B44,
		Blend = 0x0BE2,
		Texture2D = 0x0DE1,
		UnsignedByte = 0x1401,
		Float = 0x1406,
		Modelview = 0x1700,
		Projection = 0x1701,
		Texture = 0x1702,
		Nearest = 0x2600,
		Linear = 0x2601,
		TextureMagFilter = 0x2800,
		TextureMinFilter = 0x2801,
		TextureWrapS = 0x2802,
		TextureWrapT = 0x2803,
		VertexArray = 0x8074,
		TextureCoordArray = 0x8078,
		ClampToEdge = 0x812F,
	}

	[Flags]
	public enum ClearBufferMask
	{
		DepthBufferBit = 0x0100,
		ColorBufferBit = 0x4000,
	}

	public static partial class GL
	{
		static float[] clearColor = new float [4];
		static readonly List<int> bound = new List<int> ();
		static int draws;
		static int lastTexture;

		internal static string LastFrame = "none";

		// SwapBuffers ends the frame: its record becomes the last frame's.
		internal static void EndFrame ()
		{
			LastFrame = string.Format (CultureInfo.InvariantCulture, "clear({0},{1},{2},{3}) textures [{4}] draws {5}",
				clearColor [0], clearColor [1], clearColor [2], clearColor [3], string.Join (", ", bound), draws);
			bound.Clear ();
			draws = 0;
		}

		/// <summary>
		/// Names count up from 1 over the run and are never reused, since DeleteTextures frees
		/// none, whereas OpenGL ES only promises names not in use.
		/// </summary>
		public static void GenTextures (int n, int[] textures)
		{
			for (int i = 0; i < n; i++)
				textures [i] = ++lastTexture;
		}

		public static void DeleteTextures (int n, int[] textures)
		{
		}

		/// <summary>
		/// Keeps each distinct name once per frame in first-bound order, not one binding per target
		/// as OpenGL ES does.
		/// </summary>
		public static void BindTexture (All target, int texture)
		{
			if (!bound.Contains (texture))
				bound.Add (texture);
		}

		public static void ClearColor (float red, float green, float blue, float alpha)
		{
			clearColor = new[] { red, green, blue, alpha };
		}

		public static void Clear (ClearBufferMask mask)
		{
		}

		public static void DrawElements<T> (All mode, int count, All type, T[] indices)
		{
			draws++;
		}

		public static void TexParameterx (All target, All pname, int param)
		{
		}

		public static void Enable (All cap)
		{
		}

		public static void EnableClientState (All array)
		{
		}

		public static void DisableClientState (All array)
		{
		}

		public static void VertexPointer<T> (int size, All type, int stride, T[] pointer)
		{
		}

		public static void TexCoordPointer<T> (int size, All type, int stride, T[] pointer)
		{
		}

		public static void BlendFunc (All sfactor, All dfactor)
		{
		}

		public static void Color4 (float red, float green, float blue, float alpha)
		{
		}

		public static void CullFace (All mode)
		{
		}

		public static void FrontFace (All mode)
		{
		}

		public static void LineWidth (float width)
		{
		}

		public static void Viewport (int x, int y, int width, int height)
		{
		}

		public static void MatrixMode (All mode)
		{
		}

		public static void LoadIdentity ()
		{
		}

		public static void PushMatrix ()
		{
		}

		public static void PopMatrix ()
		{
		}

		public static void Ortho (float left, float right, float bottom, float top, float zNear, float zFar)
		{
		}

		public static void Scale (float x, float y, float z)
		{
		}

		public static void Translate (float x, float y, float z)
		{
		}

		public static void Flush ()
		{
		}
	}
}
