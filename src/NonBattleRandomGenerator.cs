/*
 * Supplies random numbers from one lazily created shared System.Random, outside battle logic.
 * Integer ranges exclude max, float ranges lie in [min, max), and the helpers build on the float
 * range.
 */
using System;

public class NonBattleRandomGenerator
{
	private static NonBattleRandomGenerator instance;

	private System.Random random;

	private NonBattleRandomGenerator()
	{
		this.random = new System.Random();
	}

	public static NonBattleRandomGenerator GetInstance()
	{
		// The instance is created on first request and reused by every later call.
		if (NonBattleRandomGenerator.instance == null)
		{
			NonBattleRandomGenerator.instance = new NonBattleRandomGenerator();
		}
		return NonBattleRandomGenerator.instance;
	}

	public float Range(float min, float max)
	{
		float span = max - min;
		return min + (float)this.random.NextDouble() * span;
	}

	public int Range(int min, int max)
	{
		return this.random.Next(min, max);
	}

	public bool RandomBool(float probabilityOfTrue = 0.5f)
	{
		// Range(0f, 1f) is below 1, so a probability of 1 always gives true and 0 never does.
		return this.Range(0f, 1f) < probabilityOfTrue;
	}

	public T ChooseRandomFromArray<T>(T[] list) where T : class
	{
		if (list != null)
		{
			int length = list.Length;
			if (length > 0)
			{
				// The int Range excludes its upper bound, so the index stays within 0..length-1.
				int index = this.Range(0, length);
				return list[index];
			}
		}
		
		// A null or empty array both end here with null.
		return null;
	}
}
