/*
 * Drives a demo scene for RewindManager: it seeds shared float and bool slots in Start, then
 * coroutines change the floats over time only while no rewind is running. Update uses keys to
 * freeze, unfreeze or toggle the bool slots. While _Rewind is set, it also swaps the start and
 * stop rewind buttons to match RewindManager.RewindStarted. The canvas buttons call the two public
 * rewind methods.
 */
using System.Collections;
using UnityEngine;

public class RewindDemoScene : MonoBehaviour 
{
    [HideInInspector]
    public Ray MyRay;
    [HideInInspector]
    public RaycastHit MyRaycastHit;

    public GameObject Cube, CubeNoRig, Animan, MyFloatText, MyFloatText2, MyBoolText, 
                      MyBoolText2, Explosion, _StartRewind, _StopRewind;

    public bool _Rewind;

    private bool _showGUI = true;
    private Rect _windowRect = new Rect(10, 40, 210, 140);

    private void Awake()
    {
    }

    private void Start()
    {
        // Slot 1 starts at 100 so YieldFloat can count it down while slot 0 counts up.
        RewindManager.MyRewindFloat[1] = 100f;

        RewindManager.MyRewindBool[0] = true;

        StartCoroutine(YieldFloat());

        StartCoroutine(YieldAnim());
        
        _showGUI = true;
    }
    
    void OnGUI()
    {
        // GUI.Window returns the rect after any dragging, so storing it keeps the window where the
        // user left it.
        if (_showGUI) _windowRect = GUI.Window(0, _windowRect, InfoWindow, "Info");
    }

    public void StartRewindThroughCanvas()
    {
        RewindManager.StartRewind();
    }
    
    public void StopRewindThroughCanvas()
    {
        RewindManager.StopRewind();
        // Clearing _Rewind stops Update from showing either button again.
        _Rewind = false;
        _StartRewind.SetActive(false);
        _StopRewind.SetActive(false);
    }

    void InfoWindow(int windowId)
    {
       
        GUI.FocusWindow(windowId);
        GUI.Label(new Rect(10, 20, 300, 20), "Hold [S] to rewind time");
        GUI.Label(new Rect(10, 40, 300, 20), "Hold [F] to freeze time");
        GUI.Label(new Rect(10, 60, 300, 20), "[E] - Create an explosion");
        GUI.Label(new Rect(10, 80, 300, 20), "[Q] - Create cube");
        GUI.Label(new Rect(10, 100, 300, 20), "[R] - Switch custom bool");
    }

    // Update is called once per frame
    void Update () 
    {
        // Only while _Rewind is set, the start button shows outside a rewind and the stop button
        // shows during one.
        if (_Rewind)
        {
            if (!RewindManager.RewindStarted)
            {
                _StartRewind.SetActive(true);
                _StopRewind.SetActive(false);
            }
            else
            {
                _StartRewind.SetActive(false);
                _StopRewind.SetActive(true);
            }
        }

        if (Input.GetKeyDown(KeyCode.F))
        {
            // Holding F freezes on key down and unfreezes on key up.
            RewindManager.FreezeAll();
        }
        
        if (Input.GetKeyUp(KeyCode.F))
        {
             RewindManager.UnfreezeAll();
        }
  
        
        if(Input.GetKeyDown(KeyCode.R))
        {
            // Both slots flip together, so their relation to each other stays the same.
            RewindManager.MyRewindBool[0] = !RewindManager.MyRewindBool[0];
            RewindManager.MyRewindBool[1] = !RewindManager.MyRewindBool[1];
        }
                        
    }
    
    IEnumerator YieldAnim()
    {
        while(true)
        {
            if(!RewindManager.RewindStarted)
            {
                // The integer overload excludes its maximum, so the wait is 2 to 5 seconds.
                yield return new WaitForSeconds(Random.Range(2,6));
                if(Random.Range(0,2) == 0)
                {
                }
            }
            else
            {
                yield return new WaitForSeconds(0.1f);
            }
        }
    }
    
    IEnumerator YieldFloat()
    {
        while(true)
        {
            if(!RewindManager.RewindStarted)
            {
                yield return new WaitForSeconds(0.1f);
                // Every 0.1 s outside a rewind, ten ticks move slot 1 from 100 to 99. During a
                // rewind the values are left alone.
                RewindManager.MyRewindFloat[0] += 0.1f;
                RewindManager.MyRewindFloat[1] -= 0.1f;
            }
            else
                yield return new WaitForSeconds(0.0001f);
        }
    }
    
}
