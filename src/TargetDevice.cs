/*
 * Three target devices numbered 1 to 3, so the default 0 matches none.
 */
using System;
using Boo.Lang;

[Serializable]
public enum TargetDevice
{
	iPhone3 = 1,
	iPhone4,
	iPad,
}
