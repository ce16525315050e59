/*
 * Holds one Facebook user's fields, read from a parsed JSON dictionary. The "id" key is required,
 * while "name", "email" and "installed" are read only when present, leaving null or false
 * otherwise.
 */
using System;
using System.Collections.Generic;

public class FacebookProfile
{
    public string id;
    public string fullname;
    public string email;
    public bool installed;

    public FacebookProfile()
    {
    }

    public FacebookProfile(Dictionary<string, object> dict)
    {
        if (dict != null)
        {
            id = dict["id"].ToString();
            if (dict.ContainsKey("name"))
            {
                fullname = dict["name"].ToString();
            }
            if (dict.ContainsKey("email"))
            {
                email = dict["email"].ToString();
            }
            if (dict.ContainsKey("installed"))
            {
                // Convert.ToBoolean accepts either a boolean or a "true"/"false" string.
                installed = Convert.ToBoolean(dict["installed"]);
            }
        }
    }
}
