/*
 * Asks the development server on port 8024 to delete every fake player. A toast is shown at the
 * start, and another when the request finishes or fails.
 */
using System.Collections;
using UnityEngine;


internal class DeleteAllFakeVillages
{
    private string server = "localhost";

    public DeleteAllFakeVillages(string server)
    {
        this.server = server;
    }

    public void execute()
    {
        var url = "http://" + server + ":8024/v1/fakeplayer/delete";

        // A `WWW` built with only a URL is sent as a GET request.
        var www = new WWW(url);

        AlertToast.AddToRootUI("Deleting all fake players...");
        GameManager.instance.GetCoroutineHelper().StartCoroutine(finishDelete(www));
    }

    IEnumerator finishDelete(WWW www)
    {
        // Yields until the request completes, then checks `error` to choose the success or failure
        // toast.
        yield return www;

        // check for errors
        if (www.error == null)
        {
            Debug.Log("WWW Ok!: " + www.text);
            AlertToast.AddToRootUI("Deleted fake players " + www.error);
        }
        else
        {
            Logger.Error(ErrorCode.WWW_ERROR, "WWW Error: " + www.error);
            AlertToast.AddToRootUI("Failed to delete fake players " + www.error);
        }
    }
}
