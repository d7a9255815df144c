/*
 * Moves a chain of train cars along a route of nodes and drives the scene camera while they run.
 * InitPath or AddPoint turns raw points and type codes into MapInfo nodes: type 0 runs straight,
 * CheckNode steps over type 2, and any other type is a curve with a centre, a sweep and an arc
 * length. AddTrain registers the cars and SetTrains staggers them behind the first. StartMoveTrain
 * saves and repositions the camera and sets bStart, after which Update calls MoveTains each frame.
 * TainMoveEnd reports finished cars to Lua and, once the last one ends, stops the run and restores
 * the camera.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using DG.Tweening;
using SLua;
using Scene;

/// <summary>
/// Per-car progress. hasMoveDistance counts the distance covered on node curNode, and
/// needMoveDistance is that node's length. A negative hasMoveDistance is the spacing still to cover
/// before the car is shown.
/// </summary>
public class SingleTrain
{
	public int id;
	public GameObject train;
	public float hasMoveDistance = 0;
	public float needMoveDistance = 0;
	public int curNode = 0;
	/// <summary>
	/// Move direction of the node just left; MoveTains uses it for the leader's camera nudge at a
	/// curve's end.
	/// </summary>
	public Vector3 preDirect = Vector3.up;
	public Vector3 preRotate = Vector3.up;
}

/// <summary>
/// One route node and the segment leaving it. startArgs is the heading in degrees, used as the X
/// Euler angle with fixed 270 and 90 for Y and Z. dir is a curve's turn sign (1 counter-clockwise,
/// -1 clockwise). CenterPoint, nextX and nextY describe the arc a curve traces.
/// </summary>
public class MapInfo
{
	public int type;
	/// <summary>
	/// Chord length for straight nodes, arc length for curves once InitPath finishes, and 0 for the
	/// last node.
	/// </summary>
	public float distance = 0;
	public Quaternion direct;
	public float needTime = 0;
	public float startArgs = 0;
	public float dir = 0;
	public float nextX = 0;
	public float nextY = 0;
	public Vector3 point = Vector3.zero;
	public Vector3 moveDirect = Vector3.up;
	/// <summary>
	/// Signed heading change across a curve, in degrees.
	/// </summary>
	public float rotateAngle = 90.0f;
	public Vector3 CenterPoint = Vector3.zero;
}

[CustomLuaClass]
public class BigMapRunTrainMono : MonoBehaviour
{
	List<MapInfo> pointList = new List<MapInfo>(); //路线
	List<SingleTrain> trainList = new List<SingleTrain>() ; //火车箱
	List<GameObject> trainParent = new List<GameObject>(); //火车箱
	/// <summary>
	/// Route units per second; MoveTains multiplies it by the frame time.
	/// </summary>
	public float speed = 1.2f;
	/// <summary>
	/// Gap between successive cars; AddTrain measures it from the second car and SetTrains
	/// multiplies it by scale.
	/// </summary>
	public float trainDis = 0.1f;
	/// <summary>
	/// X pivot given to each car's RectTransform in SetTrains.
	/// </summary>
	public float privot = 0.5031897f;
	public float scale = 1.0f;
	public float cameraSize = 8.6f;
	public float moveToSize = 30;
	/// <summary>
	/// Orthographic size added per frame by Update, so the zoom rate follows the frame rate.
	/// </summary>
	public float cameraMoveSpeed = 0.1f;
	/// <summary>
	/// Seconds after StartMoveTrain before the zoom-out begins.
	/// </summary>
	public float startMoveTime = 1.0f;
	/// <summary>
	/// Size restored by SetCamera; StartMoveTrain overwrites it with the camera's current size.
	/// </summary>
	private float saveSize = 44.0f;
	public float cameraMoveDuration = 3;
	public float cameraMoveDelay = 1;
	/// <summary>
	/// Whether StartMoveTrain tilts and tweens the camera and whether MoveTains keeps it on
	/// tempObj.
	/// </summary>
	public bool bMoveCamera = true;
	/// <summary>
	/// Whether Stop restores the saved camera size and position.
	/// </summary>
	public bool autoSetCamera = true;
	private bool bStart = false;
	private float passTime = 0;

	void Start()
	{
	}

	/// <summary>
	/// Advances curNode past consecutive type 2 nodes, recursing once per skipped node and stopping
	/// at the end of the list, so curNode may equal pointList.Count afterwards.
	/// </summary>
	void CheckNode(int i)
	{
		if (trainList [i].curNode < pointList.Count && pointList [trainList [i].curNode].type == 2) {
			trainList [i].curNode++;
			CheckNode (i);
		}
	}

	Vector3 disVec;
	float disZ;
	float tempMove = 0;
	/// <summary>
	/// Advances every car by speed * deltaTime along its current node, carries any distance left
	/// past a node's end into the next node, and calls TainMoveEnd when a car runs out of nodes.
	/// </summary>
	public void MoveTains(float deltaTime)
	{
		for(int i = 0;i < trainList.Count; i++)
		{
			tempMove = speed * deltaTime;
			// Only the part of the step that crosses zero is used this frame. Example: speed 1.2
			// and deltaTime 0.5 give a step of 0.6, so a car at -0.4 appears and moves 0.2.
			if (trainList[i].hasMoveDistance < 0) {
				trainList[i].hasMoveDistance += tempMove;
				if (trainList[i].hasMoveDistance > 0) {
					trainList[i].train.gameObject.SetActive(true);
					tempMove = trainList[i].hasMoveDistance;
					trainList[i].hasMoveDistance = 0;
				} else {
					continue;
				}
			}
			// The node was finished in an earlier frame, so that overshoot plus this step becomes
			// tempMove on the next node. Example: has 1.1, need 1.0 and step 0.3 leave 0.4 to move
			// from the next node's point.
			if(trainList[i].hasMoveDistance >= trainList[i].needMoveDistance)
			{
				trainList[i].hasMoveDistance += tempMove;
				tempMove = trainList[i].hasMoveDistance - trainList[i].needMoveDistance;
				trainList[i].hasMoveDistance = 0;
				if(trainList[i].curNode >= pointList.Count)
				{
					TainMoveEnd(i);
					continue;
				}
				trainList[i].preDirect = pointList[trainList[i].curNode].moveDirect;
				trainList[i].curNode++;
				// Type 2 nodes are stepped over here, so a car never rides one.
				CheckNode(i);
				if(trainList[i].curNode >= pointList.Count)
				{
					TainMoveEnd(i);
					continue;
				}
				else
				{
					trainList[i].needMoveDistance = pointList[trainList[i].curNode].distance;
					// The car's orientation is taken from the new node, except at the final node.
					if(trainList[i].curNode < pointList.Count - 1)
					{
						if(pointList[trainList[i].curNode].type == 1)
						{
							trainList[i].train.transform.rotation = pointList[trainList[i].curNode].direct;
							trainList[i].preRotate = trainList[i].train.transform.localEulerAngles;
						}
						else if(pointList[trainList[i].curNode].type == 0)
						{
							trainList[i].train.transform.rotation = pointList[trainList[i].curNode].direct;
						}
					}
				}
				
				// Snaps the car onto the new node's point, so the overshoot drawn along the old
				// direction does not build up.
				if(pointList[trainList[i].curNode].type == 1)
				{
					trainList[i].train.transform.localPosition = pointList[trainList[i].curNode].point;
				}
				else if(pointList[trainList[i].curNode].type == 0)
				{
					trainList[i].train.transform.localPosition = pointList[trainList[i].curNode].point;
				}
			}
			trainList[i].hasMoveDistance += tempMove;
			
			// Straight nodes move along moveDirect. Any other type follows the arc from
			// GetPointByArgs, with the heading turned by the covered fraction of rotateAngle.
			if(pointList[trainList[i].curNode].type == 0)
			{
				trainList[i].train.transform.localPosition = trainList[i].train.transform.localPosition + pointList[trainList[i].curNode].moveDirect * tempMove;
			}
			else
			{
				// Past the arc's end the car is clamped to the next point and the full turn. For
				// the leader, the leftover distance also nudges the camera along preDirect turned
				// by rotateAngle.
				if(trainList[i].hasMoveDistance >= trainList[i].needMoveDistance)
				{
					trainList[i].train.transform.localPosition = GetPointByArgs(pointList[trainList[i].curNode], trainList[i].hasMoveDistance);
					trainList[i].train.transform.rotation = Quaternion.Euler(pointList[trainList[i].curNode].startArgs + pointList[trainList[i].curNode].rotateAngle, 270, 90);
					if(i == 0)
					{
						Scene.StartUpScene._sceneCamera.transform.localPosition = Scene.StartUpScene._sceneCamera.transform.localPosition + Quaternion.Euler(0, 0, pointList[trainList[i].curNode].rotateAngle) * trainList[i].preDirect * tempMove;
					}
				}
				else
				{
					trainList[i].train.transform.localPosition = GetPointByArgs(pointList[trainList[i].curNode], trainList[i].hasMoveDistance);
					// Example: startArgs 90 and rotateAngle 90 give an X angle of 135 halfway
					// through the curve.
					trainList[i].train.transform.rotation = Quaternion.Euler(pointList[trainList[i].curNode].startArgs + trainList[i].hasMoveDistance / trainList[i].needMoveDistance * pointList[trainList[i].curNode].rotateAngle, 270, 90);
					
				}
			}
		}

		// The tilted camera sits disZ * tan(-pitch) below tempObj so it aims at it. At -45° the
		// offset equals disZ.
		if (bSetCamera && bMoveCamera) {
			Scene.StartUpScene._sceneCamera.transform.position = new Vector3(tempObj.transform.position.x, tempObj.transform.position.y - disZ * Mathf.Tan (-Scene.StartUpScene._sceneCamera.transform.localEulerAngles.x * Mathf.Deg2Rad), Scene.StartUpScene._sceneCamera.transform.position.z);
		}
	}

	/// <summary>
	/// Call after InitPath and AddTrain. Car i starts i * trainDis behind the start on the first
	/// non-type-2 node, facing along it, with pivot and scale applied; only the first car is shown.
	/// Example: trainDis 0.1 and scale 2 start car 2 at -0.4, so at speed 1.2 it appears after
	/// about 0.33 s.
	/// </summary>
	public void SetTrains()
	{
		trainDis *= scale;
		for(int i = 0; i < trainList.Count; i++)
		{
			trainList[i].hasMoveDistance =  -trainDis * i;
			trainList [i].curNode = 0;
			CheckNode (i);
			if(trainList[i].curNode < pointList.Count)
			{
				if(trainList[i].curNode == 0)
				{
					trainList[i].needMoveDistance = pointList[trainList[i].curNode].distance;
				}
				else
				{
					trainList[i].needMoveDistance = pointList[trainList[i].curNode].distance;
				}
				
				trainList[i].train.transform.rotation = pointList[trainList[i].curNode].direct;
			}
			
			trainList[i].train.GetComponent<RectTransform>().pivot = new Vector2(privot, 0.5f);
			trainList[i].train.transform.localScale = new Vector3(scale, scale, scale);
			if(i > 0)
			{
				trainList[i].train.gameObject.SetActive(false);
			}
			else
			{
				trainList[i].train.gameObject.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Needs at least one car and one node, because it reads trainList[0] and the last node. It
	/// saves the camera size and local position for SetCamera before changing them, then sets
	/// bStart so Update begins moving the cars.
	/// </summary>
	public void StartMoveTrain()
	{
		// tempObj is the target the camera follows; it is created once and reused across runs.
		if (tempObj == null) {
			tempObj = new GameObject ();
			tempObj.transform.SetParent (this.transform.parent);
		}
		bStart = true;
		passTime = 0;
		bSetCamera = true;
		savePos = Scene.StartUpScene._sceneCamera.transform.localPosition;
		saveSize = Scene.StartUpScene._sceneCamera.orthographicSize;
		Scene.StartUpScene._sceneCamera.orthographicSize = cameraSize;
		endPos = this.transform.parent.TransformPoint (pointList [pointList.Count - 1].point);
		// Depth gap between the leader and the camera, kept for the pitch offset used here and in
		// MoveTains.
		disZ = Mathf.Abs (trainList [0].train.transform.position.z - Scene.StartUpScene._sceneCamera.transform.position.z);
		if (bMoveCamera) {
			Scene.StartUpScene._sceneCamera.transform.localEulerAngles = new Vector3 (-55.0f, 0, 0);
			Scene.StartUpScene._sceneCamera.transform.position = new Vector3 (trainList [0].train.transform.position.x, trainList [0].train.transform.position.y - disZ * Mathf.Tan (-Scene.StartUpScene._sceneCamera.transform.localEulerAngles.x * Mathf.Deg2Rad), Scene.StartUpScene._sceneCamera.transform.position.z);
			tempObj.transform.position = trainList [0].train.transform.position;
			// After cameraMoveDelay, tempObj slides linearly to the route's last point over
			// cameraMoveDuration. Meanwhile the camera pitch eases from -55 to -45 over one
			// second, and MoveTains keeps the camera on tempObj.
			tween = tempObj.transform.DOMove (endPos, cameraMoveDuration).SetDelay (cameraMoveDelay).SetEase (Ease.Linear);
			Scene.StartUpScene._sceneCamera.transform.DOLocalRotate (new Vector3 (-45.0f, 0, 0), 1).SetDelay (cameraMoveDelay).SetEase (Ease.Linear);
		}
	}

	/// <summary>
	/// Rebuilds pointList from parallel point and type arrays, and returns without change if their
	/// lengths differ or fewer than two points are given. The passes run in order: direction and
	/// heading with straight length or curve radius, then a curve on node 0, then heading chaining
	/// for interior curves, then sweeps and arc lengths.
	/// </summary>
	public void InitPath(Vector3[] pointArr, int[] typeArr)
	{
		if(pointArr.Length != typeArr.Length)
			return;
		if(pointArr.Length < 2)
			return;
		pointList.Clear();
		Vector3 lastPoint = Vector3.zero;
		for(int i = 0; i < pointArr.Length; i++)
		{
			MapInfo mapInfo = new MapInfo();
			if(i < pointArr.Length - 1)
			{
				lastPoint= pointArr[i+1];
				mapInfo.moveDirect = Vector3.Normalize(lastPoint - pointArr[i]);
				// 57.29578 is degrees per radian. acos of x gives the angle from +X, mirrored when
				// y is negative, and 90 is added. Example: direction (1,0) gives 90, (0,1) gives
				// 180 and (0,-1) gives 0.
				if(typeArr[i] == 0 || typeArr[i] == 2)
				{
					if(mapInfo.moveDirect.y < 0)
					{
						mapInfo.startArgs = -57.29578f * Mathf.Acos(mapInfo.moveDirect.x) + 90;
					}
					else
					{
						mapInfo.startArgs = 57.29578f * Mathf.Acos(mapInfo.moveDirect.x) + 90;
					}
					mapInfo.direct = Quaternion.Euler(mapInfo.startArgs, 270, 90);
					mapInfo.distance = Vector3.Distance(pointArr[i], lastPoint);
				}
				else
				{
					// Chord / √2 is the radius of a quarter circle with this chord. Example: chord
					// 2 gives radius 1.414. The second pass turns it into an arc length.
					mapInfo.distance = 1.414213562f * Vector3.Distance(pointArr[i], lastPoint) / 2;
					if(mapInfo.moveDirect.y < 0)
					{
						mapInfo.startArgs = -57.29578f * Mathf.Acos(mapInfo.moveDirect.x) + 90 + 45;
					}
					else
					{
						mapInfo.startArgs = 57.29578f * Mathf.Acos(mapInfo.moveDirect.x) + 90 + 45;
					}
					mapInfo.direct = Quaternion.Euler(mapInfo.startArgs, 270, 90);
				}
				mapInfo.needTime = mapInfo.distance / speed;
			}
			else
			{
				// The last node has no outgoing segment, and its moveDirect stays Vector3.up.
				mapInfo.distance = 0;
			}
			lastPoint = pointArr[i];
			mapInfo.point = pointArr[i];
			mapInfo.type = typeArr[i];
			pointList.Add(mapInfo);
		}
		MapInfo prePoint = new MapInfo();
		MapInfo nextPoint = new MapInfo();
		float z = 0;
		// A curve at the first node turns 90°. Its heading starts 45° off the chord, to
		// the right on a counter-clockwise turn (z = 1), to the left on a clockwise one.
		// It is set up before the interior curves, which read its heading and turn.
		if (pointList [0].type != 0 && pointList [0].type != 2) {
			int i = 0;
			nextPoint = pointList [i + 1];
			z = Vector3.Cross (pointList [i].moveDirect, nextPoint.moveDirect).z < 0 ? -1 : 1;
			pointList [i].rotateAngle = 90 * z;
			pointList [i].distance = Mathf.Deg2Rad * 90 * pointList [i].distance;
			pointList [i].startArgs -= 45 + 45 * z;
			pointList [i].direct = Quaternion.Euler(pointList [i].startArgs, 270, 90);
			pointList [i].dir = z;
			pointList [i].CenterPoint = GetCenterPoint (pointList [i].point, nextPoint.point, z);
			pointList [i].nextX = nextPoint.point.x;
			pointList [i].nextY = nextPoint.point.y;
			pointList [i].moveDirect = Quaternion.Euler (0, 0, z * 45) * pointList [i].moveDirect;
		}
		// Ascending order matters. A curve after another curve starts from that curve's heading
		// plus dir * 90, read from values set earlier in this loop or in the node-0 block.
		for (int i = 1; i < pointList.Count - 1; i++) {
			if (pointList [i].type != 0 && pointList[i].type != 2) {
				prePoint = pointList [i - 1];
				nextPoint = pointList [i + 1];
				z = Vector3.Cross (pointList [i].moveDirect, nextPoint.moveDirect).z < 0 ? -1 : 1;
				pointList[i].dir = z;
				pointList [i].CenterPoint = GetCenterPoint (pointList [i].point, nextPoint.point, z);
				pointList [i].nextX = nextPoint.point.x;
				pointList [i].nextY = nextPoint.point.y;
				// After a straight or skipped node, the curve starts on that node's heading.
				if (prePoint.type == 0 || prePoint.type == 2) {
					pointList [i].startArgs = prePoint.startArgs;
					pointList [i].direct = Quaternion.Euler(pointList [i].startArgs, 270, 90);
				} else {
					pointList [i].startArgs = prePoint.startArgs + prePoint.dir * 90;
					pointList [i].direct = Quaternion.Euler(pointList [i].startArgs, 270, 90);
				}
			}
		}

		// Turns each curve's radius into an arc length and sets its signed sweep; node 0 was
		// finished above and only gets needTime here.
		for (int i = 0; i < pointList.Count - 1; i++) {
			if (pointList [i].type != 0 && pointList[i].type != 2) {
				if (i > 0) {
					prePoint = pointList [i - 1];
					nextPoint = pointList [i + 1];
					z = Vector3.Cross (pointList [i].moveDirect, nextPoint.moveDirect).z < 0 ? -1 : 1;
					// Turns the chord direction 45° in the turn's sense.
					pointList [i].moveDirect = Quaternion.Euler (0, 0, z * 45) * pointList [i].moveDirect;
					if(prePoint.type == 0 || prePoint.type == 2)
					{
						if(nextPoint.type == 0 || nextPoint.type == 2)
						{
							// The sweep is the heading gap to the following straight, folded into
							// 0..180 and signed by the turn. Example: headings 270 then 0 give
							// -270 % 180 = -90, hence 90 * z.
							pointList[i].rotateAngle = nextPoint.startArgs - pointList[i].startArgs;
							pointList[i].rotateAngle = pointList[i].rotateAngle % 180;
							pointList[i].rotateAngle = Mathf.Abs(pointList[i].rotateAngle);
							pointList [i].rotateAngle = z * pointList [i].rotateAngle;
							// Arc length is radians times radius. Example: 90° with radius 1.414
							// gives about 2.22.
							pointList[i].distance = Mathf.Deg2Rad * Mathf.Abs(pointList[i].rotateAngle) * pointList[i].distance;
						}
						else
						{
							// Between two curves the sweep is a fixed quarter turn.
							pointList[i].rotateAngle = z * 90;
							pointList[i].distance = Mathf.Deg2Rad * Mathf.Abs(pointList[i].rotateAngle) * pointList[i].distance;
						}
						
					}
					else
					{
						if(nextPoint.type == 0 || nextPoint.type == 2)
						{
							pointList[i].rotateAngle = nextPoint.startArgs - pointList[i].startArgs;
							pointList[i].rotateAngle = pointList[i].rotateAngle % 180;
							pointList[i].rotateAngle = Mathf.Abs(pointList[i].rotateAngle);
							pointList [i].rotateAngle = z * pointList [i].rotateAngle;
							pointList[i].distance = Mathf.Deg2Rad * Mathf.Abs(pointList[i].rotateAngle) * pointList[i].distance;
						}
						else
						{
							pointList[i].rotateAngle = z * 90;
							pointList[i].distance = Mathf.Deg2Rad * Mathf.Abs(pointList[i].rotateAngle) * pointList[i].distance;
						}
					}
				}
				pointList[i].needTime = pointList[i].distance / speed;
			}

		}
	}

	/// <summary>
	/// Call with index 0 first; that object's parent becomes the first car and firstObj. Later cars
	/// get a new wrapper under this object's parent, facing like the first, and are moved to
	/// firstObj's local position inside it. The wrappers are kept in trainParent for ClearData.
	/// </summary>
	public void AddTrain(GameObject go, int index)
	{
		SingleTrain singleTrain = new SingleTrain();
		singleTrain.id = index;
		if (index == 0) {
			this.firstObj = go;
			singleTrain.train = go.transform.parent.gameObject;
		} else {
			GameObject train = new GameObject ();
			train.name = "tain" + index.ToString ();
			train.AddComponent<RectTransform> ();
			train.transform.SetParent (this.transform.parent);
			train.transform.localEulerAngles = new Vector3 (0, 270, 90);
			train.transform.localScale = new Vector3 (1, 1, 1);
			train.transform.localPosition = this.transform.localPosition;
			go.transform.SetParent (train.transform);

			singleTrain.train = train;
			trainParent.Add(train);

			if(index == 1)
			{
				// The second car's distance from the first, measured after reparenting, becomes
				// the car spacing.
				trainDis = Vector3.Distance(go.transform.localPosition, firstObj.transform.localPosition);
				go.transform.localPosition = firstObj.transform.localPosition;
			}
			else if(index > 1)
			{
				go.transform.localPosition = firstObj.transform.localPosition;
			}
		}
		trainList.Add (singleTrain);
	}

	/// <summary>
	/// Adds one node at the end of the route, which is rebuilt as InitPath builds it.
	/// </summary>
	public void AddPoint(Vector3 point, int ptType)
	{
		Vector3[] pointArr = new Vector3[pointList.Count + 1];
		int[] typeArr = new int[pointList.Count + 1];
		for (int i = 0; i < pointList.Count; i++) {
			pointArr [i] = pointList [i].point;
			typeArr [i] = pointList [i].type;
		}
		pointArr [pointList.Count] = point;
		typeArr [pointList.Count] = ptType;
		// A single node has no segment, so the first point is stored bare. From the second point
		// on, InitPath rebuilds the whole route.
		if (pointList.Count == 0) {
			MapInfo mapInfo = new MapInfo ();
			mapInfo.point = point;
			mapInfo.type = ptType;
			pointList.Add (mapInfo);
		} else {
			InitPath (pointArr, typeArr);
		}
	}
	
	/// <summary>
	/// Destroys only the wrappers made by AddTrain, and their children go with them. The first
	/// car's object stays, and camera state and bStart are untouched.
	/// </summary>
	public void ClearData()
	{
		pointList.Clear();
		trainList.Clear();
		for (int i = 0; i < trainParent.Count; i++) {
			if (trainParent [i] != null) {
				Destroy(trainParent[i]);
			}
		}
		trainParent.Clear ();
	}
	Tween tween;
	/// <summary>
	/// Runs only between StartMoveTrain and Stop. Once startMoveTime has passed, the camera zooms
	/// out by cameraMoveSpeed per frame below moveToSize. Example: going from 8.6 to 30 in steps of
	/// 0.1 takes 214 frames.
	/// </summary>
	void Update()
	{
		if(bStart)
		{
			passTime += Time.deltaTime;
			MoveTains(Time.deltaTime);
			if(passTime >= startMoveTime && Scene.StartUpScene._sceneCamera.orthographicSize < moveToSize)
			{
				Scene.StartUpScene._sceneCamera.orthographicSize += cameraMoveSpeed;
			}
		}
	}

	/// <summary>
	/// Restores the size and local position saved by StartMoveTrain; before any run these are 44
	/// and the zero vector.
	/// </summary>
	public void SetCamera()
	{
		Scene.StartUpScene._sceneCamera.orthographicSize = saveSize;
		Scene.StartUpScene._sceneCamera.transform.localPosition = savePos;
	}

	public void Stop()
	{
		bStart = false;
		if (autoSetCamera) {
			SetCamera ();
		}
	}
	/// <summary>
	/// Stores the car index in ComponentData.Id before any Lua callback. The first car fires
	/// SingleTrainMoveEnd only while bSetCamera is set, then clears it, which stops the camera
	/// follow, and is moved far away instead of hidden. Other cars fire it only while still active
	/// and are then hidden, so each car reports once. The last car's end pauses the tween, fires
	/// AllTrainMoveEnd and calls Stop.
	/// </summary>
	public void TainMoveEnd(int index)
	{
		ComponentData.Get (this.gameObject).Id = index;
		if (index == 0) {
			if (bSetCamera) {
				UI.Controller.UIManager.CallLuaFuncCall ("SingleTrainMoveEnd", this.gameObject);
			}
			bSetCamera = false;
			trainList [index].train.transform.localPosition = new Vector3 (10000, 10000, 10000);
		} else {
			if (trainList [index].train.gameObject.activeSelf) {
				UI.Controller.UIManager.CallLuaFuncCall ("SingleTrainMoveEnd", this.gameObject);
			}
			trainList [index].train.gameObject.SetActive (false);
		}
			
		if (index == trainList.Count - 1) {
			tween.Pause ();
			UI.Controller.UIManager.CallLuaFuncCall ("AllTrainMoveEnd", this.gameObject);
			Stop ();
		}
	}

	/// <summary>
	/// Rotates the node's point about CenterPoint by 90 * hasMove / distance degrees, negated for
	/// clockwise turns, and returns the next point at the node's depth once hasMove reaches
	/// distance. Example: start (1,0) with the centre at the origin gives 45° and (0.707, 0.707)
	/// halfway.
	/// </summary>
	[DoNotToLua]
	public Vector3 GetPointByArgs(MapInfo point, float hasMove)
	{
		if (hasMove >= point.distance) {
			return new Vector3 (point.nextX, point.nextY, point.point.z);
		} else {
			float a = 90 * hasMove / point.distance;
			a = Mathf.Deg2Rad * a;
			if (point.dir < 0)
				a = -a;
			float b = (point.point.x - point.CenterPoint.x) * Mathf.Cos (a) - (point.point.y - point.CenterPoint.y) * Mathf.Sin (a) + point.CenterPoint.x;
			float c = (point.point.x - point.CenterPoint.x) * Mathf.Sin (a) + (point.point.y - point.CenterPoint.y) * Mathf.Cos (a) + point.CenterPoint.y; 
			return new Vector3 (b, c, point.point.z);
		}
	}

	/// <summary>
	/// True from StartMoveTrain until the first car ends; it gates the camera follow in MoveTains.
	/// </summary>
	public bool bSetCamera = false;
	Vector3 savePos;
	Vector3 endPos;
	GameObject firstObj;
	GameObject tempObj;

	/// <summary>
	/// Finds the centre about which point1 turns 90° onto point2, counter-clockwise for dir ≥ 0 and
	/// clockwise otherwise, keeping point1's depth. Because sin is ±1, the rotation is solved
	/// directly. Example: (1,0) to (0,1) counter-clockwise gives the origin.
	/// </summary>
	private Vector3 GetCenterPoint(Vector3 point1, Vector3 point2, float dir)
	{
		Vector3 center = new Vector3(0, 0, point1.z);
		float x1 = point1.x;
		float y1 = point1.y;
		float x2 = point2.x;
		float y2 = point2.y;
		float a = 90.0f;
		a = Mathf.Deg2Rad * a;
		if (dir < 0)
			a = -a;
		float sina = Mathf.Sin (a);
		float tempX = (x2 + y1 * sina);
		float tempY = (y2 - x1*sina + x2*sina+y1);
		center.y = tempY * 0.5f;
		center.x = tempX - center.y * sina;

		return center;
	}

	/// <summary>
	/// Returns null for an index at or past the end of the route.
	/// </summary>
	[DoNotToLua]
	public MapInfo GetPoint(int index)
	{
		if (index >= pointList.Count)
			return null;
		return pointList [index];
	}
}
