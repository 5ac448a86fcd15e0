/*
 * A plain class, not a Unity component, with only an empty constructor.
 */
using UnityEngine;

public class InGameSkillController {


	public InGameSkillController(){

	}
}
