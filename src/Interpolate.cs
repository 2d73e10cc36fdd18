/*
 * Declares shared interpolation settings as enums: repetition mode, eight curve types,
 * In/Out/InOut direction, component end actions, button shapes and axes. It also declares a
 * delegate that takes four float arguments and returns a float.
 */
using UnityEngine;
using System;



public enum InterpolateRepitition
{
	Once = 0,
	Repeat,
	Seamless
}

public enum InterpolateType
{
    Linear = 0,
	Exponential = 1,
    Sinusoidal = 2,
    Circular = 3,
    Quadratic = 4,
    Cubic = 5,
    Quartic = 6,
    Quintic = 7
}

public enum InterpolateFunc
{
	In = 0,
	Out = 1,
	InOut = 2
}

public delegate float InterpolateFunction(
float pT,
float pStart,
float pChange,
float pDuration
);

[System.Serializable]
public enum InterpolationComponentAction
{
	DoNothing = 0,
	Reset = 1,
	Deactivate = 2,
	DeactivateReset = 3
}

[System.Serializable]
public enum ButtonType
{
    Circle = 0,
	Rect
}

public enum Axis
{
    X = 0,
    Y = 1,
    Z = 2
}
