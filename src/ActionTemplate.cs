/*
 * Plain container of five public string fields, with no methods.
 */
using UnityEngine;

public class ActionTemplate
{
	public string setflags;
	public string showprompt;
	public string macro;
	public string trigger;
	public string highlight;
}
