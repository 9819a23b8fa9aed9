/*
 * Lets the mouse pick a non-kinematic rigidbody and move it while the "Drag Button" input is held.
 * A left click raycasts up to 100 units through the cursor. A hit stores the object and its
 * camera-to-pivot distance, while a miss keeps any earlier selection and ends that frame.
 * DragObject then places the object on the cursor ray at that stored distance.
 */
using UnityEngine;

public class camnew10 : MonoBehaviour
{

	private GameObject selectedObject;
	private Camera mainCamera;
	private RaycastHit hit;
	private Ray ray;
	private float fixedDist;
	public bool NeedMouseOver;
	public bool KeepXDistance = true;
	public bool KeepYDistance = true;
	public bool KeepZDistance = true;
	private void Start()
	{
		mainCamera = FindCamera();
	}

	private void Update()
	{
		ray = mainCamera.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown(0))
		{
			if (Physics.Raycast(ray, out hit, 100f) && hit.rigidbody && !hit.rigidbody.isKinematic)
			{
				selectedObject = hit.rigidbody.gameObject;
				fixedDist = Vector3.Distance(mainCamera.transform.position, hit.transform.position);
			}
			else
			{
				return;
			}
		}
		if (NeedMouseOver)
		{
			// With NeedMouseOver set, dragging only happens while the cursor ray still hits the
			// selected object.
			if (Physics.Raycast(ray, out hit, 100f) && hit.rigidbody && !hit.rigidbody.isKinematic)
			{
				if (hit.rigidbody.gameObject == selectedObject && Input.GetButton("Drag Button") && selectedObject != null)
				{
					DragObject(selectedObject);
				}
			}
			else
			{
				return;
			}
		}
		else if (Input.GetButton("Drag Button") && selectedObject != null)
		{
			DragObject(selectedObject);
		}
	}

	private void DragObject(GameObject go)
	{
		mainCamera = FindCamera();
		ray = mainCamera.ScreenPointToRay(Input.mousePosition);
		var v3 = ray.GetPoint(fixedDist);
		// Clearing a Keep flag holds that axis at the object's current value, so KeepYDistance
		// false leaves its height unchanged.
		if (!KeepZDistance)
		{
			v3.z = go.transform.position.z;
		}
		if (!KeepYDistance)
		{
			v3.y = go.transform.position.y;
		}
		if (!KeepXDistance)
		{
			v3.x = go.transform.position.x;
		}
		go.transform.position = v3;
	}

	private Camera FindCamera()
	{
		return Camera.main;
	}

}
