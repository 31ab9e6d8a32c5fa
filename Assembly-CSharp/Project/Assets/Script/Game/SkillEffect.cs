/*
 * Wraps a spawned skill effect's transform with its skill id and Animator, and turns the four
 * cardinal directions into animator triggers. SetDirection fires a trigger only when the skill's
 * effect has direction, an Animator exists and the direction differs from the last one.
 */
using UnityEngine;

public class SkillEffect
{
	public const string TRG_UP = "UP";
	public const string TRG_DOWN = "DOWN";
	public const string TRG_LEFT = "LEFT";
	public const string TRG_RIGHT = "RIGHT";
    
	public Transform skillTransform;
	public int id;
	public Animator animator;
	private bool hasDirection;
	private Vector2 _lastDir;
	
	public SkillEffect(Transform skillTransform, ResourceSkill skill)
	{
		this.skillTransform = skillTransform;
		this.id = skill.id;
		this.animator = skillTransform.GetComponent<Animator>();
		this.hasDirection = skill.effectHasDirection;
	}

	public void SetAnimatorTrigger(string trigger)
	{
		if (animator == null)
			return;
	
		animator.SetTrigger(trigger);
	}

	public void SetDirection(Vector2 direction)
	{
		if (animator == null)
			return;

        if ( hasDirection == false )
            return;

		// _lastDir starts at Vector2.zero, so a first call with zero fires nothing.
		if (_lastDir == direction){
			return;
		}

		// Recorded before the match, so a diagonal is stored as the last direction even though it
		// fires no trigger.
		_lastDir = direction;
		
		string trigger = string.Empty;
		
		// Vector2 equality is approximate, so vectors very close to a unit direction still match.
		if (direction == Vector2.up) {
			trigger = SkillEffect.TRG_UP;
		} else if (direction == Vector2.down) {
			trigger = SkillEffect.TRG_DOWN;
		} else if (direction == Vector2.right) {
			trigger = SkillEffect.TRG_RIGHT;
		} else if (direction == Vector2.left) {
			trigger = SkillEffect.TRG_LEFT;
		} else {
			return;
		}

		animator.SetTrigger(trigger);
	}
}
