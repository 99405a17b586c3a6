/*
 * Each frame, moves the camera to trail the object tagged Player at a set horizontal distance,
 * easing its yaw and height toward the target's, then aims at it.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public class SmoothFollow : MonoBehaviour
	{
		public Transform target;

		public float distance = 10f;

		public float height = 10f;

		public float rotationDamping = 10f;

		public float heightDamping = 10f;

		private void Start()
		{
			this.target = GameObject.FindGameObjectWithTag("Player").transform;
		}

		private void LateUpdate()
		{
			// Once the target is cleared below, every later frame returns here, because the
			// lookups that follow are never reached again.
			if (!this.target)
			{
				return;
			}
			this.target = GameObject.FindGameObjectWithTag("Player").transform;
			this.FindTarget();
			if (CarControll.wn)
			{
				this.target = null;
				return;
			}
			if (LevelTimer.fn)
			{
				this.target = null;
				return;
			}
			float wantedRotationAngle = this.target.eulerAngles.y;
			float wantedHeight = this.target.position.y + this.height;
			float currentRotationAngle = base.transform.eulerAngles.y;
			float currentHeight = base.transform.position.y;
			// Damping times deltaTime is the lerp fraction, so at 10 and 0.02 s per frame each
			// axis closes 20% of its gap.
			currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, this.rotationDamping * Time.deltaTime);
			currentHeight = Mathf.Lerp(currentHeight, wantedHeight, this.heightDamping * Time.deltaTime);
			Quaternion currentRotation = Quaternion.Euler(0f, currentRotationAngle, 0f);
			base.transform.position = this.target.position;
			// Backing off along the eased yaw only keeps the target's pitch and roll out of the
			// offset.
			base.transform.position -= currentRotation * Vector3.forward * this.distance;
			base.transform.position = new Vector3(base.transform.position.x, currentHeight, base.transform.position.z);
			base.transform.LookAt(this.target);
		}

		private void FindTarget()
		{
			if (this.target == null)
			{
				this.target = GameObject.FindGameObjectWithTag("Player").transform;
			}
		}
	}
}
