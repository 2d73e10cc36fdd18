/*
 * Declares the ball states; Tapped is the only value defined here.
 */
using UnityEngine;

public enum BallState {
    Tapped,
};
