using UnityEngine;

/// <summary>
/// Scales the object on load so the vertical size keeps its proportion to screen width.
/// </summary>
public class GUIAspectRatioScale : MonoBehaviour {
	
	private Transform myTrans;
	/// <summary>
	/// The scale used at a 1:1 width-to-height ratio. Its y value is multiplied by the ratio.
	/// </summary>
	public Vector2 scaleOnRatio1 = new Vector2(0.1f, 0.1f); // our initial reference scl
	private float widthHeightRatio;
	
	void Start() {
      // The scale is set once on start only, so a later change in resolution does not rescale the
      // object.
      myTrans = transform;
      SetScale();
    }
	
	void SetScale() {
		// make sure this is a floating point sum for a correct ratio
		widthHeightRatio = (float) Screen.width / Screen.height;
		
		// scale accordingly
		// for 4:3 ratio
		// Screen 640x480
		// object_localScale.x = 0.1 and object_localScale.y = (4/3)*0.1 = .133
		myTrans.localScale = new Vector3(scaleOnRatio1.x, widthHeightRatio * scaleOnRatio1.y, 1.0f);
	}	
}
