using UnityEngine;

/// <summary>
/// A colour by hue, saturation and brightness, each in 0..1.
/// </summary>
public struct HSBColor
{
	private float _h;
	private float _s;
	private float _b;

	public HSBColor(float h, float s, float b)
	{
		_h = h;
		_s = s;
		_b = b;
	}

	public Color ToColor()
	{
		// Hue wraps round, so 1 is red again; the circle is six sectors of 60 degrees.
		float h = (_h % 1f + 1f) % 1f * 6f;
		int sector = (int)h;
		float f = h - sector;
		float p = _b * (1 - _s);
		float q = _b * (1 - _s * f);
		float t = _b * (1 - _s * (1 - f));
		switch (sector)
		{
		case 1: return new Color(q, _b, p, 1);
		case 2: return new Color(p, _b, t, 1);
		case 3: return new Color(p, q, _b, 1);
		case 4: return new Color(t, p, _b, 1);
		case 5: return new Color(_b, p, q, 1);
		default: return new Color(_b, t, p, 1);
		}
	}
}
