/*
 * Holds a float interval and maps a 0..1 scale linearly onto it, for random picks, adding into
 * another range and one-decimal text.
 */
using UnityEngine;

namespace Assets.Scripts.Utils
{
	public class NumRange
	{
		public float min;
		public float max;
		
		public NumRange(float min, float max)
		{
			this.min = min;
			this.max = max;
		}
		
		public NumRange()
		{
		}

		public float getRandom()
		{
			return this.getFromScale(Random.value);
		}

		public float getFromScale(float scale)
		{
			// With min 2, max 6 and scale 0.25 this gives 2 + 0.25 * 4 = 3; scales outside 0..1
			// extrapolate past the ends.
			return this.min + scale * (this.max - this.min);
		}

		public void addTo(NumRange other)
		{
			other.min += this.min;
			other.max += this.max;
		}

		public override string ToString()
		{
			return "[" + (float)System.Math.Round((double)(this.min * 10f)) / 10f + " - " + (float)System.Math.Round((double)(this.max * 10f)) / 10f + "]";
		}
	}
}
