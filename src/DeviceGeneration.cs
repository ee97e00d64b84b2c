/*
 * Two device generations numbered from 1: gen4g is 1 and genOther is 2.
 */
using System;
using Boo.Lang;

[Serializable]
public enum DeviceGeneration
{
	gen4g = 1,
	genOther,
}
