/*
 * Holds the sliding settings for the character's movement, and the constructor fills in the
 * defaults: sliding on, start speed 15, full sideways control and 0.4 speed control.
 */
using System;

[Serializable]
public class CharacterMotorSliding
{
	
	
	public CharacterMotorSliding ()
	{
		enabled = true;          // can enabled control sliding?
    	slidingSpeed = 15;        // start speed when sliding
    	sidewaysControl = 1.0f;     // control over sliding direction
    	speedControl = 0.4f;        // control over sliding speed
	}
	public  bool enabled ;          // can enabled control sliding?
    public  float slidingSpeed ;        // start speed when sliding
    public  float sidewaysControl ;     // control over sliding direction
    public  float speedControl ;        // control over sliding speed

}
