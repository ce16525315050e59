// Stand-in for HOTween (Holoville.HOTween.CallbackType): which callback ApplyCallback sets.
namespace Holoville.HOTween
{
	public enum CallbackType
	{
		OnUpdate,
		OnComplete
	}
}
