using UnityEngine;

namespace ZombieDriveGame
{
	/// <summary>
	/// This class handles the turret pickup.
	/// </summary>
	public class TurretPickup1 : MonoBehaviour
	{

		/// <summary>
		/// The effect that is created at the location of this object when it is touched
		/// </summary>
		[Tooltip("The effect that is created at the location of this object when it is touched")]
		public Transform touchEffect;

		/// <summary>
		/// The tag of the object that can touch this block
		/// </summary>
		[Tooltip("The tag of the object that can touch this block")]
		public string touchTargetTag = "Player";

		/// <summary>
		/// The function that runs when this object is touched by the target
		/// </summary>
		[Tooltip("The function that runs when this object is touched by the target")]
		public string touchFunction = "ChangeScore";

		/// <summary>
		/// The parameter that will be passed with the function
		/// </summary>
		[Tooltip("The parameter that will be passed with the function")]
		public float functionParameter = 100;

		/// <summary>
		/// The target object that the function will play from
		/// </summary>
		[Tooltip("The target object that the function will play from")]
		public string functionTarget = "GameController";

		/// <summary>
		/// A random rotation given to the object only on the Y axis
		/// </summary>
		[Tooltip("A random rotation given to the object only on the Y axis")]
		public Vector2 rotationRange = new Vector2(0, 360);

		// Use this for initialization
		void Start ()
		{
			// Random yaw between x and y degrees; the default range allows any heading.
			transform.eulerAngles = Vector3.up * Random.Range(rotationRange.x, rotationRange.y);
		}

		void OnTriggerEnter (Collider other)
		{

			// Only an object tagged touchTargetTag collects the pickup.
			if (other.tag == touchTargetTag) {

				// An empty name skips the message. If no object carries the functionTarget tag,
				// FindGameObjectWithTag returns null and the call throws.
				if (touchFunction != string.Empty)
					GameObject.FindGameObjectWithTag (functionTarget)
				.SendMessage (touchFunction, functionParameter);

				// The effect is optional; when it is unset, nothing is spawned.
				if (touchEffect)
					Instantiate (touchEffect, transform.position, transform.rotation);

				// Turns the turret on and adds one to the running count; an unset count starts
				// from 0.
				PlayerPrefs.SetInt("TurretActive", 1);
				PlayerPrefs.SetInt("TurretCount", PlayerPrefs.GetInt("TurretCount") + 1);
				// Removes the pickup once it is collected; Destroy takes effect at the end of the
				// frame.
				Destroy (this.gameObject);
			}
		}
	}
}
