/*
 * Quality levels run from Low 0 to High 2, so a larger value means higher quality.
 */
using System;
using UnityEngine;


[Serializable]
public enum WaterQuality {
	High = 2,
	Medium = 1,
	Low = 0,
}
