/*
 * Moves the camera toward its target plus the offset taken at Start, and handles keys: 0 or
 * joystick button 7 reloads the active scene, and Escape loads scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CameraController : MonoBehaviour {
	
	public Transform target;
	Vector3 offset;
	public float smoothing = 5f;
	
	void Start ()
	{
		offset = transform.position - target.position;
	}
	
	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Alpha0))
		{
			
			Scene scene = SceneManager.GetActiveScene ();
			SceneManager.LoadScene (scene.buildIndex);
		}
		
		if(Input.GetKeyDown(KeyCode.Joystick1Button7))
		{
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
		}
		
		if (Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel (0);
		}
	}
	
	void FixedUpdate ()
	{
		Vector3 targetCamPos = target.position + offset;
		// Lerp closes smoothing * deltaTime of the remaining gap per physics step, e.g. 5 * 0.02 =
		// 10% of the distance per step.
		transform.position = Vector3.Lerp (transform.position, targetCamPos, smoothing * Time.deltaTime);
	}
}
