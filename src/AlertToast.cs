/*
 * Shows a message toast on the root UI. AddToRootUI stores the text, Start copies it into the
 * label, and Update destroys the toast once it expires.
 */
using UnityEngine;
using System;

public class AlertToast : GameUiPanel
{
    /// <summary>
    /// Evaluated when the component is created, so the six seconds run from instantiation.
    /// </summary>
    private DateTime expireTime = DateTime.Now.AddSeconds(6);

    private string messageText;

    public UILabel message;

    public static AlertToast AddToRootUI(string messageText)
    {
        GameObject go = RootUI.AddGameObjectToRoot("UI/AlertToast").gameObject;
        go.transform.localPosition = new Vector3(0, 0, -50);

        AlertToast toast = go.GetComponent<AlertToast>();
        toast.messageText = messageText;

        return toast;
    }

    void Start()
    {
        message.text = messageText;
    }

    void Update()
    {
        if (hasExpired())
        {
            Destroy(gameObject);
        }
    }

    public bool hasExpired()
    {
        return DateTime.Now > expireTime;
    }
}
