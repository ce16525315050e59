/*
 * Reads config bytes on the main thread, parses them on a worker thread, and builds GameConfig
 * back on the main thread once parsing ends. The coroutine yields each frame while the thread is
 * alive, so gameConfigTo is read only after the worker has finished writing it, and GameConfig
 * stays null until then.
 */
using System.Threading;
using System.Collections;
using com.torvinex.panda.proto;
using UnityEngine;

public class AsyncAssetsLoader : MonoBehaviour
{        
    private object locker = new object();
    private Thread loadThread;
    public GameConfig GameConfig;
    
    private byte[] gameConfigBytes;
    private GameConfigTo gameConfigTo;
    private static AsyncAssetsLoader _instance;
        
    
    public void Start()
    {
        StartCoroutine(StartThreadAndWait());
    }
    
    
    public IEnumerator StartThreadAndWait()
    {
        gameConfigBytes = GameConfigRepository.LoadBytes(new LiveLocalFilePath());
        
     	loadThread = new Thread(ThreadedAssetLoad);
        loadThread.Start();
        
        while (loadThread.IsAlive)
        {
        	yield return null;  
        }
		        
        GameConfig = new GameConfig(gameConfigTo);
        
    	gameConfigBytes = null;
    	gameConfigTo = null;
    	loadThread = null; 
    }

    private void ThreadedAssetLoad()
    {
        gameConfigTo = GameConfigRepository.ParseBytes(gameConfigBytes);
    }

    public static AsyncAssetsLoader Instance
    {
        get { return Init(); }
    }
    
    public static AsyncAssetsLoader Init()
    {        
        // Unity's object truth test also treats a destroyed loader as missing, so in that case a
        // new GameObject and component are made.
        if (!_instance)
        {
            GameObject loader = new GameObject("loader");
            _instance = loader.AddComponent<AsyncAssetsLoader>();
        }
        
        return _instance;   
    }
}
