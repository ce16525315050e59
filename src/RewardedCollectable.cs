/*
 * Pairs a collectable with a flag marking whether it was stolen.
 */
using com.torvinex.panda.proto;

public class RewardedCollectable {

	public Collectable collectable;
	public bool stolen;
	public RewardedCollectable() {
	}
	public RewardedCollectable(Collectable collectable, bool stolen) {
		this.collectable = collectable;
		this.stolen = stolen;
	}
}
