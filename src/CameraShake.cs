using UnityEngine;

/// <summary>
/// Shakes while shake is positive. shake counts down in seconds times decreaseFactor, so 0.5 with a
/// factor of 1 lasts half a second.
/// </summary>
public class CameraShake : MonoBehaviour {

		public Transform camTransform;

		// How long the object should shake for.
		public float shake;
	
		// Amplitude of the shake. A larger value shakes the camera harder.
		public float shakeAmount = 0.7f;
		public float decreaseFactor = 1.0f;
	
		Vector3 originalPos;
		bool shaken;

		void Awake()
		{
				// Falls back to this object's own transform when none is assigned.
				if (camTransform == null)
				{
						camTransform = GetComponent(typeof(Transform)) as Transform;
				}
		}


		void OnEnable()
		{
				originalPos = camTransform.localPosition;
		}

		void Update()
		{
				if (shake > 0)
				{
						camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
			
						shake -= Time.deltaTime * decreaseFactor;
						shaken = true;
				}
				else
				{
						// Holds shake at zero once it runs out or is stopped, and puts the camera back
						// where the shake began; until the next one that place follows the camera.
						shake = 0f;
						if (shaken)
								camTransform.localPosition = originalPos;
						shaken = false;
						originalPos = camTransform.localPosition;
				}
		}
}
