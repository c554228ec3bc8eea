using UnityEngine;

namespace ZombieDriveGame
{
	/// <summary>
	/// An object in the level that the player touches: a zombie, an obstacle or a pickup. The touch sends
	/// touchFunction with functionParameter to the game controller, leaves touchEffect behind, and removes
	/// the object.
	/// </summary>
	public class ZDGTouchable : MonoBehaviour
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

		void OnTriggerEnter (Collider other)
		{

			// Only an object tagged touchTargetTag touches it.
			if (other.tag == touchTargetTag) {

				// An empty name skips the message. If no object carries the functionTarget tag,
				// FindGameObjectWithTag returns null and the call throws.
				if (touchFunction != string.Empty)
					GameObject.FindGameObjectWithTag (functionTarget)
				.SendMessage (touchFunction, functionParameter);

				// The effect is optional; when it is unset, nothing is spawned.
				if (touchEffect)
					Instantiate (touchEffect, transform.position, transform.rotation);

				// Removes the object once it is touched; Destroy takes effect at the end of the
				// frame.
				Destroy (this.gameObject);
			}
		}
	}
}
