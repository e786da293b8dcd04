// Stand-in for Unity 4's Mathf, Random and Color (the engine is not available here). Random draws from a generator
// the host seeds.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static int Abs(int value)
		{
			return Math.Abs(value);
		}

		public static float Max(float a, float b)
		{
			return Math.Max(a, b);
		}

		public static int Max(int a, int b)
		{
			return Math.Max(a, b);
		}

		public static float Min(float a, float b)
		{
			return Math.Min(a, b);
		}

		public static int Min(int a, int b)
		{
			return Math.Min(a, b);
		}

		public static float Pow(float f, float p)
		{
			return (float)Math.Pow(f, p);
		}
	}

	public static class Random
	{
		internal static System.Random g_random = new System.Random(0);

		public static float value
		{
			// NextDouble gives values in [0, 1). Unity's Random.value can also return 1.0.
			get { return (float)g_random.NextDouble(); }
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color(float r, float g, float b) : this(r, g, b, 1)
		{
		}

		public static Color black
		{
			get { return new Color(0, 0, 0, 1); }
		}
	}
}
