/*
 * Slides registered transforms along x at a constant speed. Callers register a transform under an
 * integer index, then StartMove turns a target x and a duration into a speed per second. Each
 * frame, Update advances every moving entry and snaps it to the target once a step would pass it.
 * WorkerComponent holds each entry's transform, target, speed and moving flag.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;

public class WorkerComponent
{
    public Transform rect;

    public bool bStartMove = false;

    public float endPoxX = 0;

    public float speed = 0;
}

[CustomLuaClass]
public class WorkerManager : MonoBehaviour
{
    private Dictionary<int, WorkerComponent> workerDic = new Dictionary<int, WorkerComponent>();
    private Dictionary<int, WorkerComponent>.Enumerator enumerator;
    private KeyValuePair<int, WorkerComponent> keyPair;
    // Use this for initialization
    void Start()
    {

    }

    public void AddWorker(int index, GameObject go)
    {
        if (workerDic.ContainsKey(index))
        {
            // Re-adding an index replaces its entry with a fresh one, which drops any move in
            // progress.
            workerDic[index] = new WorkerComponent();
            workerDic[index].rect = go.transform;
            return;
        }
        WorkerComponent tmpwc = new WorkerComponent();
        tmpwc.rect = go.transform;
        workerDic.Add(index, tmpwc);
    }

    public void StartMove(int index, float toX, float duration)
    {
        if (workerDic.ContainsKey(index))
        {
            if (Mathf.Approximately(duration, 0))
            {
                // A zero duration uses the whole distance as the speed, so the move takes about
                // one second. For example, going from x 0 to 5 runs at 5 units per second.
                workerDic[index].speed = toX - workerDic[index].rect.localPosition.x;
            }
            else
            {
                // For example, going from x 2 to -4 over 3 seconds gives a speed of -2.
                workerDic[index].speed = (toX - workerDic[index].rect.localPosition.x) / duration;
            }
            workerDic[index].endPoxX = toX;
            workerDic[index].bStartMove = true;
        }


    }

    public void StopMove(int index)
    {
        if (workerDic.ContainsKey(index))
        {
            workerDic[index].bStartMove = false;
        }
    }

    float tempX = 0;
    float deltaTime = 0;
    // Update is called once per frame
    void Update()
    {
        deltaTime = Time.deltaTime;
        enumerator = workerDic.GetEnumerator();
        for (int i = 0; i < workerDic.Count; i++)
        {
            if (enumerator.MoveNext())
            {
                keyPair = enumerator.Current;
                if (keyPair.Value.bStartMove)
                {
                    tempX = keyPair.Value.rect.localPosition.x + keyPair.Value.speed * deltaTime;
                    // With speed 0, as when toX equals the start x, neither check fires and the
                    // entry stays flagged as moving until StopMove.
                    if (keyPair.Value.speed < 0 && tempX < keyPair.Value.endPoxX)
                    {
                        tempX = keyPair.Value.endPoxX;
                        keyPair.Value.bStartMove = false;
                    }
                    else if (keyPair.Value.speed > 0 && tempX > keyPair.Value.endPoxX)
                    {
                        tempX = keyPair.Value.endPoxX;
                        keyPair.Value.bStartMove = false;
                    }
                    // Only x changes; y and z are re-read from the transform each frame.
                    keyPair.Value.rect.localPosition = new Vector3(tempX, keyPair.Value.rect.localPosition.y, keyPair.Value.rect.localPosition.z);
                }
            }
        }        
    }

    public void ClearWorker()
    {
        // Removes the entries only; the transforms stay where they are.
        workerDic.Clear();
    }

}
