/*
 * Enumerates three car movement states, numbered 0 to 2 in declared order.
 */
using System;
using Boo.Lang;

[Serializable]
public enum CarMovingDir
{
	MovingLeft,
	MovingRight,
	Steady,
}
