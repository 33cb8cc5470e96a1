/*
 * Holds Inspector-assigned references and values only; with no methods it does nothing at runtime.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestScript : MonoBehaviour {

    public GameObject ref1, ref2, ref3;
    public Collider col1;
    public Rigidbody rigid;
    public Bounds bounds;
    public Quaternion quat;


}
