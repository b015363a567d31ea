// Stand-ins for Unity's standard assets: the image effects (plain components that the scripts
// switch on and off) and the first-person controller (walks from the input axes and plays
// footsteps while it walks). Unity's assets can't be had here; this is not their code.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class BlurOptimized : MonoBehaviour
	{
	}

	public class NoiseAndScratches : MonoBehaviour
	{
	}
}

namespace UnityStandardAssets.Characters.FirstPerson
{
	[RequireComponent (typeof (CharacterController))]
	[RequireComponent (typeof (AudioSource))]
	public class FirstPersonController : MonoBehaviour
	{
		public AudioClip[] m_FootstepSounds = new AudioClip[0];
		private float m_WalkSpeed = 5f;
		private float m_StepInterval = 0.5f;
		private float m_NextStep;

		void Update ()
		{
			Vector3 move = transform.TransformDirection (new Vector3 (Input.GetAxis ("Horizontal"), 0, Input.GetAxis ("Vertical")));
			if (move.sqrMagnitude == 0)
			{
				return;
			}
			GetComponent<CharacterController> ().Move (move * m_WalkSpeed * Time.deltaTime);
			m_NextStep -= Time.deltaTime;
			if (m_NextStep <= 0 && m_FootstepSounds.Length > 0)
			{
				AudioSource aus = GetComponent<AudioSource> ();
				aus.clip = m_FootstepSounds[Random.Range (0, m_FootstepSounds.Length)];
				aus.Play ();
				m_NextStep = m_StepInterval;
			}
		}
	}
}
