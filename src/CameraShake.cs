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
		}

		void Update()
		{
				if (shake > 0)
				{
						camTransform.localPosition = camTransform.position + Random.insideUnitSphere * shakeAmount;
			
						shake -= Time.deltaTime * decreaseFactor;
				}
				else
				{
						// Holds shake at zero once it runs out.
						shake = 0f;
				}
		}
}
