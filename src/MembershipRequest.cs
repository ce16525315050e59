/*
 * Holds a membership ID, username, clide value and integer honour as public fields.
 */
using UnityEngine;
public class MembershipRequest {

	public string membershipID;
	public string username;
	public string clide;
	public int honour;

}
