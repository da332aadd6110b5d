using UnityEngine;

/// <summary>
/// Sets engine pitch from wheel joint speed and raises the pitch floor while the forward touch area
/// is held.
/// </summary>
public class EngineSound : MonoBehaviour
{

    AudioSource carSound;

    //The lowest pitch the audio source can take
    float lowPitch = 1f;

    //The highest pitch the audio source can take
    float highPitch = 3f;
	float sw = Screen.width;
	float sh = Screen.height;
	Rect ileriButonRect;
	Rect geriButonRect;

	//The acceleration/speed of the car is divided by this amount
	const float reductionFactor = 0.0004f;

	float userInput;

	WheelJoint2D wj;              //2D wheel whose angular velocity should be evaluated
    private bool dokunmatik;
    bool ilk;
    void Start()
    {
        ilk = true;
    }
    void Awake()
    {
        //Store the audio source component in the carSound variable
        carSound = GetComponent<AudioSource>();

        //Assuming the WheelJoint2D is attached to the same game object as
        //this script (with the same caveats as above)
        wj = GetComponent<WheelJoint2D>();

		// Both touch areas cover the bottom quarter of the screen in a top-left origin; forward is
		// the right half, back the left half.
		ileriButonRect =new  Rect(sw / 2,  sh * 3 / 4, sw / 2, sh / 4);
		geriButonRect = new  Rect(0,  sh * 3 / 4, sw / 2, sh / 4);
    }
    void Update()
	{
        
		dokunmatik = false;
	
		foreach (Touch t in Input.touches)
		{
			// Touch y is flipped to match the top-left origin of the button rectangles.
			Vector2 inputCoordinate = new Vector2(t.position.x,Screen.height-t.position.y);
			if(ileriButonRect.Contains(inputCoordinate))
			{
				dokunmatik=true;
				lowPitch =1.7f;
				// The engine sound starts once, on the first touch in either area, and only if
				// sound is on.
				if (ilk)
				{
                    if (Constants.Instance.sesvar)
                    {
                        carSound.Play();
                    }
                    ilk = false;
				}
			}
			else if(geriButonRect.Contains(inputCoordinate))
			{
				dokunmatik=true;
				lowPitch =1;
				if (ilk)
				{
                    if (Constants.Instance.sesvar)
                    {
                        carSound.Play();
                    }
                    ilk = false;
				}
			}
		}
        if (Constants.Instance.bolumsonu)
        {
            carSound.Stop();
        }
    }
	void FixedUpdate()
	{
		// With no touch in either area this frame, the pitch floor drops back to 1.
		if (!dokunmatik) {
			lowPitch = 1f;
		}
        if (Constants.Instance.sesvar)
        {

            //If we had wheelJoint2D set to motor, Instead of get angular we should getMotorSpeed()
            float angularVelocity = Mathf.Abs(Mathf.Abs(wj.jointSpeed) * reductionFactor);
            carSound.pitch = Mathf.Clamp(angularVelocity, lowPitch, highPitch);
        }
	}
}
