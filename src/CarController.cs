/*
 * Plain holder for the steering and acceleration values that the example and tests read back.
 */
using UnityEngine;

public class CarController : MonoBehaviour
{
	public float steerVal, accVal;
}
