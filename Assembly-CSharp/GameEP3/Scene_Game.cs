/*
 * Runs scripted scene sequences as hand-built coroutine enumerators nested in Scene_Game. Each
 * enumerator keeps an integer resume state, the object it last yielded, and a reference to the
 * owning Scene_Game, whose flags, camera, animators and dialog it changes. MoveNext reads the
 * resume state once and then runs a dispatch loop. In that loop a case does one step and sets a
 * running number, and XOR and modulo on that number pick the next case. The loop ends when a case
 * yields (returns true with a wait object stored) or finishes (returns false). The three sequences
 * are a defense outro, a boss attack that walks the world canvas units, and a defense intro that
 * depends on the player's nation; Unity's coroutine runner must drive them, since Reset throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System.Diagnostics;
using sylefen;
using Debug = UnityEngine.Debug;
using UnityEngine;
using DG.Tweening;
using Object = UnityEngine.Object;

public partial class Scene_Game : Scene_Base
{
	private sealed partial class eg : IEnumerator<object>, IDisposable, IEnumerator
	{
		/// <summary>
		/// Outro sequence. The resume state in jbr selects a step: 0 marks the outro as running and
		/// handles the DJ skill coroutine, 1 shakes the camera and waits 1 second, 2 shakes again,
		/// 3 shows the black overlay, and 4 calls OnDefense2OutroEnd. Other steps wait 0.5 seconds
		/// after zooming to 150, wait 13.5 seconds or wait one frame, and reposition the human
		/// units on the world canvas.
		/// </summary>
		public bool MoveNext()
		{
			bool result = default(bool);
			// Read once on entry. Cases below set jbr before they yield, so the next call reaches
			// the matching label through the inner switch of case 9.
			uint num = (uint)this.jbr;
			IL_00:
			int num2 = -502642507;
			while (true)
			{
				int num3 = num2 ^ -1484650001;
				uint num4 = (uint)num3;
				// The selector always falls in 0 to 32. A value with no case, such as 3, goes to
				// default and returns result, which is false.
				switch ((uint)num3 % 33u)
				{
				case 25u:
					goto IL_00;
				case 5u:
					// Returning false ends the coroutine, and Unity stops calling MoveNext.
					return false;
				case 20u:
					// Leaving the switch falls straight into the IL_1E camera shake placed after
					// it.
					break;
				case 12u:
					// StopRoutine wraps MonoBehaviour.StopCoroutine and is called on the scene
					// with its stored _djSkillCoroutine.
					eg.StopRoutine(this.jbt, this.jbt._djSkillCoroutine);
					num2 = (int)num4 * 1630615883 ^ -1196150101;
					continue;
				case 9u:
					// Resume dispatch. States 0 to 4 jump to the step that follows each yield. Any
					// other value, such as -1 after completion, falls through and picks a new case
					// from num2.
					switch (num)
					{
					case 0u:
						goto IL_9A;
					case 1u:
						goto IL_27;
					case 2u:
						goto IL_1E;
					case 3u:
						goto IL_90;
					case 4u:
						goto IL_78;
					}
					num2 = (int)num4 * -7780931 ^ 1380443893;
					continue;
				case 6u:
					// A state of -1 marks the sequence as done, so no later resume label matches.
					this.jbr = -1;
					num2 = (int)num4 * 1719513360 ^ -853480454;
					continue;
				case 4u:
					int num5;
					// Splits on whether the current child unit's enemy tag is human. Each branch
					// seeds a different next case.
					if (Constants.EnemyTag.IsHuman(this.jbp.unitInfo.enemyTag))
					{
						num5 = 1965677214;
					}
					else
					{
						num5 = 1436704159;
					}
					num2 = num5 ^ (int)num4 * 145576779;
					continue;
				case 1u:
					// Starts an effect at a fixed point with z -2000. The false flag is passed to
					// SetEffectStart unchanged.
					this.jbt.SetEffectStart(new Vector3(1296f, 1647f, -2000f), false);
					num2 = (int)num4 * -474994884 ^ -2127087105;
					continue;
				case 26u:
					goto IL_27;
				case 32u:
					// Returning true hands the wait object in jbs to Unity, which calls MoveNext
					// again when the wait completes.
					return true;
				case 17u:
					num2 = (int)num4 * -109709894 ^ 1520378990;
					continue;
				case 14u:
					// Zooms the follow camera to orthographic size 150 and waits 0.5 seconds.
					// State 1 then resumes at IL_27.
					this.jbt.followCamera.GetComponent<Camera>().orthographicSize = 150f;
					this.jbs = new WaitForSeconds(0.5f);
					this.jbr = 1;
					num2 = (int)num4 * -1835749185 ^ -2894798;
					continue;
				case 7u:
					// Waits 13.5 seconds. Resuming at state 3 turns the black overlay on.
					this.jbs = new WaitForSeconds(13.5f);
					this.jbr = 3;
					num2 = (int)num4 * 1287772539 ^ 1527508181;
					continue;
				case 8u:
					num2 = (int)num4 * 1292767375 ^ 818715910;
					continue;
				case 31u:
					// State 4 resumes at IL_78, which ends the outro.
					this.jbr = 4;
					num2 = (int)num4 * -293117481 ^ -1519125092;
					continue;
				case 29u:
					// Only a unit that is a MyPlayerUnit sends a move packet, reporting the
					// position just written.
					this.jbq.sendMovePacket();
					num2 = (int)num4 * 445786620 ^ -1442541252;
					continue;
				case 28u:
					// Loop bound. The child count is read again on every pass, so jbo runs from 0
					// up to childCount - 1.
					if (this.jbo >= this.jbt.worldCanvas.transform.childCount)
					{
						num2 = -1843230703;
					}
					else
					{
						num2 = -1158700448;
					}
					continue;
				case 23u:
					goto IL_90;
				case 27u:
					this.jbs = new WaitForEndOfFrame();
					num2 = (int)num4 * 484301558 ^ 940449077;
					continue;
				case 21u:
					num2 = (int)num4 * -1141582465 ^ -701309717;
					continue;
				case 19u:
					num2 = (int)num4 * 812214796 ^ 474954084;
					continue;
				case 18u:
					// Fires the stopIdle trigger on the DJ boss skill animator.
					eg.FireTrigger(this.jbt.DJBossSkill, "stopIdle");
					num2 = -267053908;
					continue;
				case 22u:
					// Puts the unit at the fixed game position (1296, 1068), then checks whether
					// it is the local player unit.
					this.jbp.gamePosition = new Vector2(1296f, 1068f);
					int num6;
					if (!(this.jbp is MyPlayerUnit))
					{
						num6 = 1221755314;
					}
					else
					{
						num6 = 1092237421;
					}
					num2 = num6 ^ (int)num4 * -1430921681;
					continue;
				case 11u:
					// A child without a MovableUnit component gives null and is not processed.
					this.jbp = this.jbt.worldCanvas.transform.GetChild(this.jbo).GetComponent<MovableUnit>();
					if (this.jbp != null)
					{
						num2 = -294109994;
					}
					else
					{
						num2 = -558477524;
					}
					continue;
				case 0u:
					this.jbr = 2;
					num2 = (int)num4 * 572702968 ^ 1716041818;
					continue;
				case 13u:
					num2 = (int)num4 * 946719672 ^ 356559913;
					continue;
				case 16u:
					this.jbr = -1;
					num2 = (int)num4 * -1413741977 ^ -1344403235;
					continue;
				case 24u:
					// Resets the child index before the walk over the world canvas children.
					this.jbo = 0;
					num2 = (int)num4 * 1054389749 ^ -1084623154;
					continue;
				case 30u:
					goto IL_78;
				case 10u:
					goto IL_9A;
				case 2u:
					this.jbq = this.jbp as MyPlayerUnit;
					num2 = (int)num4 * -2120596049 ^ -1729124425;
					continue;
				case 15u:
					goto IL_20F;
				default:
					goto IL_229;
				}
				IL_1E:
				ShakeCamera.Shake(2f, 0.5f);
				num2 = -520970020;
				continue;
				IL_27:
				ShakeCamera.Shake(2f, 0.5f);
				this.jbs = new WaitForSeconds(1f);
				num2 = -1799448831;
				continue;
				IL_90:
				this.jbt.black.SetActive(true);
				num2 = -1081296226;
				continue;
				IL_78:
				this.jbt.OnDefense2OutroEnd(false);
				num2 = -1564408371;
				continue;
				IL_9A:
				this.jbt._isDuringDefense2Outro = true;
				if (this.jbt._djSkillCoroutine == null)
				{
					num2 = -1645782312;
				}
				else
				{
					num2 = -1441827434;
				}
				continue;
				IL_20F:
				this.jbo++;
				num2 = -966990799;
			}
			IL_229:
			return result;
		}

		/// <summary>
		/// Disposing sets the state to -1, so a later MoveNext matches no resume label.
		/// </summary>
		[DebuggerHidden]
		public void Dispose()
		{
			this.jbr = -1;
		}

		[DebuggerHidden]
		public void Reset()
		{
			// Restarting is not supported; a new enumerator must be created instead.
			throw eg.NewNotSupported();
		}

		internal static void StopRoutine(MonoBehaviour a, Coroutine b)
		{
			a.StopCoroutine(b);
		}

		internal static void FireTrigger(Animator a, string b)
		{
			a.SetTrigger(b);
		}

		internal static NotSupportedException NewNotSupported()
		{
			return new NotSupportedException();
		}
	}

	private sealed class eh : IEnumerator<object>, IDisposable, IEnumerator
	{
		/// <summary>
		/// Unit ID passed to GetUnitByID at state 0. The unit found is stored in jbx.
		/// </summary>
		internal int bossID;

		/// <summary>
		/// Boss unit. The sequence hides and shows its sprite, toggles its shadow and refreshes its
		/// layout.
		/// </summary>
		internal MovableUnit jbx;

		/// <summary>
		/// Index of the world canvas child currently examined.
		/// </summary>
		internal int jby;

		/// <summary>
		/// MovableUnit of the child at index jby, or null when the child has none.
		/// </summary>
		internal MovableUnit jbz;

		/// <summary>
		/// Resume state. It is -1 when the sequence has finished or been disposed.
		/// </summary>
		internal int jca;

		/// <summary>
		/// Last yielded wait object, returned by both Current getters.
		/// </summary>
		internal object jcb;

		internal int jcc;

		/// <summary>
		/// Owning scene, whose camera, controller, skill button and flags are changed.
		/// </summary>
		internal Scene_Game jcd;

		object IEnumerator<object>.Current
		{
			[DebuggerHidden]
			get
			{
				return this.jcb;
			}
		}

		object IEnumerator.Current
		{
			[DebuggerHidden]
			get
			{
				return this.jcb;
			}
		}

		/// <summary>
		/// Boss attack sequence. State 0 looks up the boss, 1 starts the walk over the world canvas
		/// units, 2 shows the player emoticon with a shake of 12, 3 clears the camera-move flag and
		/// checks observer mode, 4 shakes for 1 second and waits 2 seconds, and 5 shows the boss
		/// sprite again. Elsewhere the sequence disables the controller and skill button, moves the
		/// camera between the DJ boss and the player, and makes living human units play ATK2 and
		/// spin.
		/// </summary>
		public bool MoveNext()
		{
			bool result = default(bool);
			uint num = (uint)this.jca;
			IL_00:
			int num2 = 1320690909;
			while (true)
			{
				// Same dispatch as the outro, with modulo 50. A selector of 35 has no case and
				// returns false through default.
				int num3 = num2 ^ 1415708584;
				uint num4 = (uint)num3;
				switch ((uint)num3 % 50u)
				{
				case 28u:
					goto IL_00;
				case 5u:
					// Flags the scene as inside a camera move effect. IL_CameraRestore clears the
					// flag.
					this.jcd._duringCameraMoveEffect = true;
					num2 = 2130452204;
					continue;
				case 22u:
					num2 = (int)num4 * -1005049356 ^ 786863891;
					continue;
				case 34u:
					num2 = (int)num4 * 1422095118 ^ 454257577;
					continue;
				case 23u:
					// Leaving the switch runs IL_CameraRestore, the code right after it.
					break;
				case 10u:
					goto IL_245;
				case 1u:
					this.jca = 5;
					num2 = (int)num4 * 1059502014 ^ 1450164368;
					continue;
				case 20u:
					return true;
				case 30u:
					// Hides the boss sprite during the sequence. IL_1F5 makes it visible again.
					Utility.SetActive(this.jbx.sprite, false);
					num2 = (int)num4 * -1845967749 ^ -1209510156;
					continue;
				case 12u:
					this.jbx.showShadow = true;
					num2 = (int)num4 * 70144656 ^ -501452676;
					continue;
				case 43u:
					// Plays the ATK2 special action on the current unit. The false argument is
					// passed as given.
					this.jbz.MakeSpecialAction("ATK2", false);
					num2 = 56341387;
					continue;
				case 21u:
					this.jby++;
					num2 = 1647221315;
					continue;
				case 11u:
					// Tests the current unit's enemy tag as human, read through GetEnemyTag.
					if (Constants.EnemyTag.IsHuman(eh.GetEnemyTag(this.jbz.unitInfo)))
					{
						num2 = 922969661;
					}
					else
					{
						num2 = 1742093549;
					}
					continue;
				case 13u:
					return false;
				case 4u:
					eh.FireTrigger(this.jcd.DJBossSkill, "stopIdle");
					num2 = (int)num4 * 2055581949 ^ -1402576807;
					continue;
				case 38u:
					num2 = (int)num4 * -790371145 ^ 464645369;
					continue;
				case 8u:
					this.jcd.SetCameraToTarget();
					num2 = 723939432;
					continue;
				case 26u:
					this.jbx.showShadow = false;
					num2 = (int)num4 * 580483868 ^ 2003468016;
					continue;
				case 31u:
					// Gives control back to the player.
					this.jcd.SetController(true);
					num2 = (int)num4 * -1510145530 ^ 1375798035;
					continue;
				case 24u:
					goto IL_116;
				case 40u:
					num2 = (int)num4 * 1790231737 ^ -681432535;
					continue;
				case 36u:
					this.jca = 3;
					num2 = (int)num4 * 1806826330 ^ -25626094;
					continue;
				case 17u:
					goto IL_1F5;
				case 29u:
					this.jbz.Spin(3f);
					num2 = (int)num4 * 286440629 ^ 1570877906;
					continue;
				case 42u:
					// Takes control from the player while the sequence runs.
					this.jcd.SetController(false);
					num2 = (int)num4 * 698866123 ^ 1775002762;
					continue;
				case 9u:
					this.jca = -1;
					num2 = (int)num4 * -951862093 ^ 201651618;
					continue;
				case 18u:
					int num5;
					// Null test on the boss. UnityEngine.Object equality also treats a destroyed
					// object as null.
					if (!eh.AreEqual(this.jbx, null))
					{
						num5 = -1086405017;
					}
					else
					{
						num5 = -553534568;
					}
					num2 = num5 ^ (int)num4 * -1294823538;
					continue;
				case 2u:
					this.jcb = eh.WaitSeconds(0.5f);
					num2 = (int)num4 * -846965101 ^ 1685336638;
					continue;
				case 32u:
					num2 = (int)num4 * 230768655 ^ -1050943232;
					continue;
				case 14u:
					// Hides the skill button during the sequence.
					this.jcd.SetSkillBtn(false);
					num2 = (int)num4 * -1059858744 ^ 127793997;
					continue;
				case 48u:
					this.jbx.updateLayout(false, false);
					num2 = (int)num4 * -1764622773 ^ -1274516392;
					continue;
				case 37u:
					goto IL_253;
				case 7u:
					goto IL_F0;
				case 47u:
					// Widens the camera to size 200 and yields for one frame.
					eh.SetOrthographicSize(this.jcd.followCamera.GetComponent<Camera>(), 200f);
					this.jcb = eh.WaitEndOfFrame();
					num2 = 1746631040;
					continue;
				case 44u:
					// Triggers startAttack on the DJ boss animator, then waits 0.5 seconds.
					eh.FireTrigger(this.jcd.DJBossSkill, "startAttack");
					this.jcb = eh.WaitSeconds(0.5f);
					num2 = (int)num4 * -1137910266 ^ -2028887275;
					continue;
				case 15u:
					int num6;
					// Checks whether the current unit holds the UNIT_STATE_DEAD state.
					if (!this.jbz.Contains(UnitState.UNIT_STATE_DEAD))
					{
						num6 = -84760451;
					}
					else
					{
						num6 = -1159265305;
					}
					num2 = num6 ^ (int)num4 * 838694532;
					continue;
				case 3u:
					this.jca = 1;
					num2 = (int)num4 * 1606695850 ^ -554659864;
					continue;
				case 41u:
					// Fetches the child at index jby. Its MovableUnit may be null, which the next
					// test handles.
					this.jbz = eh.GetChildAt(eh.GetTransform(this.jcd.worldCanvas), this.jby).GetComponent<MovableUnit>();
					if (!eh.AreEqual(this.jbz, null))
					{
						num2 = 26365425;
					}
					else
					{
						num2 = 1245116419;
					}
					continue;
				case 27u:
					// Follows the DJ boss animator's object and zooms in to size 150.
					this.jcd.followCamera.SetTarget(eh.GetGameObject(this.jcd.DJBossSkill));
					eh.SetOrthographicSize(this.jcd.followCamera.GetComponent<Camera>(), 150f);
					num2 = (int)num4 * -1190950308 ^ 32115756;
					continue;
				case 39u:
					// Points the follow camera back at the scene's player.
					this.jcd.followCamera.SetTarget(eh.GetGameObject(this.jcd.player));
					num2 = 887041721;
					continue;
				case 46u:
					this.jca = 4;
					num2 = (int)num4 * 912706042 ^ 530418010;
					continue;
				case 33u:
					num2 = (int)num4 * -2110129423 ^ 1897134283;
					continue;
				case 45u:
					// Restores the skill button and marks the sequence finished.
					this.jcd.SetSkillBtn(true);
					this.jca = -1;
					num2 = (int)num4 * 1395731420 ^ 1222055269;
					continue;
				case 25u:
					// Shares the index increment of case 21.
					goto case 21u;
				case 19u:
					goto IL_13C;
				case 49u:
					// Walk bound over the world canvas child count, read again on each pass.
					if (this.jby < eh.GetChildCount(eh.GetTransform(this.jcd.worldCanvas)))
					{
						num2 = 1626640615;
					}
					else
					{
						num2 = 795136116;
					}
					continue;
				case 6u:
					this.jbx.updateLayout(false, false);
					num2 = (int)num4 * -221054085 ^ -861366314;
					continue;
				case 0u:
					// Waits 1 second. State 2 then resumes at IL_116.
					this.jcb = eh.WaitSeconds(1f);
					this.jca = 2;
					num2 = (int)num4 * 1037479308 ^ 1358847849;
					continue;
				case 16u:
					goto IL_139;
				default:
					goto IL_2E1;
				}
				IL_CameraRestore:
				this.jcd._duringCameraMoveEffect = false;
				if (!this.jcd.ObserverMode)
				{
					num2 = 2008323852;
				}
				else
				{
					num2 = 1792088956;
				}
				continue;
				IL_245:
				this.jbx = this.jcd.GetUnitByID(this.bossID);
				num2 = 321668776;
				continue;
				IL_116:
				this.jcd.ShowPlayersEmoticon("special_Message", 3);
				ShakeCamera.Shake(12f, 0.5f);
				num2 = 2070742272;
				continue;
				IL_1F5:
				Utility.SetActive(this.jbx.sprite, true);
				num2 = 1748676656;
				continue;
				IL_253:
				switch (num)
				{
				case 0u:
					goto IL_245;
				case 1u:
					break;
				case 2u:
					goto IL_116;
				case 3u:
					goto IL_CameraRestore;
				case 4u:
					goto IL_13C;
				case 5u:
					goto IL_1F5;
				default:
					num2 = (int)num4 * -1468531700 ^ 347824188;
					continue;
				}
				IL_F0:
				this.jby = 0;
				num2 = 740746060;
				continue;
				IL_13C:
				ShakeCamera.Shake(12f, 1f);
				// Shakes the camera with strength 12 for 1 second, then yields a 2 second wait.
				this.jcb = eh.WaitSeconds(2f);
				num2 = 1436894107;
				continue;
				IL_139:
				int num10;
				// Branches on the scene's _observeAtDead flag.
				if (this.jcd._observeAtDead)
				{
					num10 = -861084220;
				}
				else
				{
					num10 = -875226011;
				}
				num2 = num10 ^ (int)num4 * 979833854;
			}
			IL_2E1:
			return result;
		}

		[DebuggerHidden]
		public void Dispose()
		{
			this.jca = -1;
		}

		[DebuggerHidden]
		public void Reset()
		{
			throw eh.NewNotSupported();
		}

		internal static bool AreEqual(Object a, Object b)
		{
			// Uses UnityEngine.Object equality, so destroyed objects compare equal to null.
			return a == b;
		}

		internal static GameObject GetGameObject(Component a)
		{
			return a.gameObject;
		}

		internal static void SetOrthographicSize(Camera a, float b)
		{
			a.orthographicSize = b;
		}

		internal static void FireTrigger(Animator a, string b)
		{
			a.SetTrigger(b);
		}

		internal static WaitForSeconds WaitSeconds(float a)
		{
			return new WaitForSeconds(a);
		}

		internal static Transform GetTransform(Component a)
		{
			return a.transform;
		}

		internal static Transform GetChildAt(Transform a, int b)
		{
			return a.GetChild(b);
		}

		internal static int GetEnemyTag(TUnit a)
		{
			return a.enemyTag;
		}

		internal static int GetChildCount(Transform a)
		{
			return a.childCount;
		}

		internal static WaitForEndOfFrame WaitEndOfFrame()
		{
			return new WaitForEndOfFrame();
		}

		internal static NotSupportedException NewNotSupported()
		{
			return new NotSupportedException();
		}
	}

	private sealed class ei : IEnumerator<object>, IDisposable, IEnumerator
	{
		/// <summary>
		/// Nation read from GlobalManager at the start. It is compared with 0, USA and TAIWAN to
		/// choose the wait lengths.
		/// </summary>
		internal Global.Nations jcp;

		/// <summary>
		/// Wait length in seconds. It is reset to 0 and then set to 4 or 6 by the nation branches.
		/// </summary>
		internal float jcq;

		/// <summary>
		/// Resume state, from 0 to 8, or -1 when finished.
		/// </summary>
		internal int jcr;

		/// <summary>
		/// Last yielded wait object, returned by both Current getters.
		/// </summary>
		internal object jcs;

		internal Scene_Game jct;

		object IEnumerator<object>.Current
		{
			[DebuggerHidden]
			get
			{
				return this.jcs;
			}
		}

		object IEnumerator.Current
		{
			[DebuggerHidden]
			get
			{
				return this.jcs;
			}
		}

		/// <summary>
		/// Defense intro sequence. State 0 marks the intro as running, 1 hides the black overlay, 2
		/// to 5 show localized NPC dialog lines, 6 hides the dialog, 7 checks IntroAnim, and 8
		/// calls OnDefense2IntroEnd. Dialog waits use jcq, chosen per nation, while other waits are
		/// fixed at 1, 2 or 4.5 seconds or one frame.
		/// </summary>
		public bool MoveNext()
		{
			bool result = default(bool);
			uint num = (uint)this.jcr;
			IL_00:
			int num2 = 2146580459;
			while (true)
			{
				// Dispatch as in the other sequences, with modulo 73 and the selector in the range
				// 0 to 72.
				int num3 = num2 ^ 1324789487;
				uint num4 = (uint)num3;
				switch ((uint)num3 % 73u)
				{
				case 15u:
					goto IL_00;
				case 18u:
					// Each nation branch stores 4 or 6 seconds here. The value is yielded later as
					// WaitForSeconds(jcq) before state 4, 5 or 6.
					this.jcq = 6f;
					num2 = (int)num4 * -946479433 ^ -288094972;
					continue;
				case 37u:
					// Waits jcq seconds. State 6 then hides the NPC dialog.
					this.jcs = new WaitForSeconds(this.jcq);
					this.jcr = 6;
					num2 = 640710910;
					continue;
				case 48u:
					break;
				case 24u:
					this.jcq = 4f;
					num2 = (int)num4 * -1340587717 ^ -212394657;
					continue;
				case 36u:
					// IntroAnim2 may be unassigned, so its triggers are only fired after this null
					// test.
					if (!(this.jct.IntroAnim2 != null))
					{
						num2 = 2105970481;
					}
					else
					{
						num2 = 1409947659;
					}
					continue;
				case 29u:
					int num5;
					// Nation value 0 is tested separately from the named nations.
					if (this.jcp != (Global.Nations)0)
					{
						num5 = 595519712;
					}
					else
					{
						num5 = 1451190518;
					}
					num2 = num5 ^ (int)num4 * -869966815;
					continue;
				case 3u:
					num2 = (int)num4 * 190685245 ^ -1566790124;
					continue;
				case 40u:
					this.jcr = -1;
					num2 = (int)num4 * -588388815 ^ 1675618043;
					continue;
				case 9u:
					goto IL_EB;
				case 8u:
					goto IL_75;
				case 19u:
					this.jcq = 6f;
					num2 = (int)num4 * 836284497 ^ -1715723856;
					continue;
				case 51u:
					if (this.jct.IntroAnim2 != null)
					{
						num2 = 1071664276;
					}
					else
					{
						num2 = 821433654;
					}
					continue;
				case 57u:
					if (this.jcp != Global.Nations.USA)
					{
						num2 = 1655915808;
					}
					else
					{
						num2 = 2069700791;
					}
					continue;
				case 5u:
					this.jcq = 6f;
					num2 = (int)num4 * 1265508684 ^ -839436974;
					continue;
				case 17u:
					this.jcs = new WaitForSeconds(1f);
					num2 = (int)num4 * -1664093462 ^ -1024421508;
					continue;
				case 11u:
					goto IL_22E;
				case 62u:
					return false;
				case 56u:
					if (this.jcp == Global.Nations.USA)
					{
						num2 = 675727361;
					}
					else
					{
						num2 = 37545762;
					}
					continue;
				case 70u:
					int num6;
					if (this.jct.IntroAnim != null)
					{
						num6 = -1414906644;
					}
					else
					{
						num6 = -299777371;
					}
					num2 = num6 ^ (int)num4 * -202963462;
					continue;
				case 54u:
					num2 = (int)num4 * 949350600 ^ -1140485424;
					continue;
				case 1u:
					int num7;
					if (this.jcp == (Global.Nations)0)
					{
						num7 = 1003451831;
					}
					else
					{
						num7 = 1690370385;
					}
					num2 = num7 ^ (int)num4 * -1312262976;
					continue;
				case 20u:
					this.jcq = 6f;
					num2 = (int)num4 * -1499471958 ^ -2118293560;
					continue;
				case 65u:
					if (this.jcp != Global.Nations.TAIWAN)
					{
						num2 = 1311222474;
					}
					else
					{
						num2 = 1941460378;
					}
					continue;
				case 69u:
					// Waits jcq seconds. State 4 then shows the DF2_EP3_1001 dialog.
					this.jcs = new WaitForSeconds(this.jcq);
					this.jcr = 4;
					num2 = 865557728;
					continue;
				case 44u:
					if (this.jcp == Global.Nations.TAIWAN)
					{
						num2 = 442483943;
					}
					else
					{
						num2 = 102186464;
					}
					continue;
				case 47u:
					goto IL_4B;
				case 2u:
					// Sets the left idle pose on the second intro animator.
					this.jct.IntroAnim2.SetTrigger("left_Idle");
					num2 = (int)num4 * 1904147230 ^ -459246199;
					continue;
				case 43u:
					// Prepares the stage 3 directing on the scene.
					this.jct.InitEP3Stage3Directing();
					num2 = (int)num4 * 618885523 ^ -114879910;
					continue;
				case 10u:
					num2 = (int)num4 * 1735075430 ^ 1665263066;
					continue;
				case 49u:
					num2 = (int)num4 * 544898838 ^ 1476025170;
					continue;
				case 38u:
					this.jct.IntroAnim.SetTrigger("left_Idle");
					num2 = (int)num4 * -1914984109 ^ -2021124541;
					continue;
				case 27u:
					num2 = (int)num4 * 1294422222 ^ 14067044;
					continue;
				case 60u:
					this.jct.IntroAnim.SetTrigger("right_Idle");
					num2 = (int)num4 * 1059781657 ^ 1402376126;
					continue;
				case 16u:
					// Waits a fixed 4.5 seconds, whatever the nation.
					this.jcs = new WaitForSeconds(4.5f);
					num2 = 573730673;
					continue;
				case 63u:
					this.jcs = new WaitForEndOfFrame();
					num2 = 1161638032;
					continue;
				case 41u:
					num2 = (int)num4 * 360593547 ^ -2113099646;
					continue;
				case 25u:
					this.jcr = 8;
					num2 = (int)num4 * 962071961 ^ -1410177784;
					continue;
				case 26u:
					if (this.jcp != Global.Nations.USA)
					{
						num2 = 119723800;
					}
					else
					{
						num2 = 599211047;
					}
					continue;
				case 46u:
					// Waits jcq seconds. State 5 then shows the DF2_EP3_1008 / DF2_EP3_1012
					// dialog.
					this.jcs = new WaitForSeconds(this.jcq);
					this.jcr = 5;
					num2 = 1022813635;
					continue;
				case 6u:
					if (this.jcp != Global.Nations.TAIWAN)
					{
						num2 = 2033612017;
					}
					else
					{
						num2 = 1702200915;
					}
					continue;
				case 52u:
					// Starts an effect at (656, 720) with z -2000.
					this.jct.SetEffectStart(new Vector3(656f, 720f, -2000f), false);
					num2 = (int)num4 * 102002704 ^ 1324378011;
					continue;
				case 30u:
					this.jcr = 1;
					num2 = (int)num4 * 1213150566 ^ 1875871611;
					continue;
				case 42u:
					this.jcr = -1;
					num2 = (int)num4 * 283081365 ^ 1017784629;
					continue;
				case 67u:
					// Resume dispatch for states 0 to 8. Each state jumps to the step placed after
					// its yield.
					switch (num)
					{
					case 0u:
						goto IL_2E;
					case 1u:
						goto IL_4B;
					case 2u:
						goto IL_2F1;
					case 3u:
						goto IL_AC;
					case 4u:
						goto IL_EB;
					case 5u:
						goto IL_14A;
					case 6u:
						goto IL_1A6;
					case 7u:
						goto IL_22E;
					case 8u:
						goto IL_75;
					}
					num2 = (int)num4 * 1318149012 ^ 1907718052;
					continue;
				case 72u:
					this.jcq = 6f;
					num2 = (int)num4 * 100695850 ^ -230944210;
					continue;
				case 4u:
					num2 = (int)num4 * -1101100490 ^ -1847948816;
					continue;
				case 59u:
					this.jcq = 6f;
					num2 = (int)num4 * -108877685 ^ -973399320;
					continue;
				case 32u:
					this.jcs = new WaitForSeconds(this.jcq);
					num2 = 2137880234;
					continue;
				case 7u:
					this.jcq = 4f;
					num2 = (int)num4 * 101291459 ^ -2134099613;
					continue;
				case 61u:
					num2 = (int)num4 * 905699255 ^ 1811233148;
					continue;
				case 34u:
					this.jcq = 6f;
					num2 = (int)num4 * 276964492 ^ -2015514866;
					continue;
				case 14u:
					this.jcq = 4f;
					num2 = (int)num4 * 276058671 ^ -1167522109;
					continue;
				case 22u:
					int num8;
					if (this.jcp != (Global.Nations)0)
					{
						num8 = 65324961;
					}
					else
					{
						num8 = 1394369795;
					}
					num2 = num8 ^ (int)num4 * -1058909191;
					continue;
				case 33u:
					if (this.jcp == Global.Nations.TAIWAN)
					{
						num2 = 248628971;
					}
					else
					{
						num2 = 1161701286;
					}
					continue;
				case 28u:
					goto IL_14A;
				case 12u:
					this.jcr = 3;
					num2 = (int)num4 * -1126670315 ^ -82999780;
					continue;
				case 53u:
					return true;
				case 0u:
					if (this.jcp == Global.Nations.USA)
					{
						num2 = 740591559;
					}
					else
					{
						num2 = 2027261678;
					}
					continue;
				case 39u:
					num2 = (int)num4 * -1929640443 ^ 689228845;
					continue;
				case 23u:
					this.jcq = 4f;
					num2 = (int)num4 * -956398131 ^ 1858663356;
					continue;
				case 71u:
					num2 = (int)num4 * 1009570661 ^ -107321501;
					continue;
				case 13u:
					// Reads the nation once and clears the duration, so every wait length comes
					// from the branches that follow.
					this.jcp = Global.GlobalManager.Get().nation;
					this.jcq = 0f;
					num2 = (int)num4 * -1092314388 ^ 776099605;
					continue;
				case 66u:
					// Waits 2 seconds. State 2 then shows the DF2_EP3_1007 dialog.
					this.jcs = new WaitForSeconds(2f);
					this.jcr = 2;
					num2 = (int)num4 * -711332815 ^ -1504798932;
					continue;
				case 68u:
					goto IL_1A6;
				case 21u:
					num2 = (int)num4 * -433167750 ^ -350316036;
					continue;
				case 55u:
					// Clears the EP3 directing on the scene.
					this.jct.DF2EP3DirectingClear();
					num2 = (int)num4 * 588807292 ^ -409750708;
					continue;
				case 31u:
					this.jcr = 7;
					num2 = (int)num4 * -1059241074 ^ -935602556;
					continue;
				case 35u:
					this.jcq = 6f;
					num2 = (int)num4 * -441434974 ^ -1562380656;
					continue;
				case 58u:
					goto IL_2F1;
				case 64u:
					this.jct.IntroAnim2.SetTrigger("right_Idle");
					num2 = (int)num4 * -140704697 ^ 2074585387;
					continue;
				case 45u:
					goto IL_AC;
				default:
					goto IL_2C2;
				}
				IL_2E:
				this.jct._isDuringDefense2Intro = true;
				num2 = 1012715242;
				continue;
				IL_EB:
				this.jct.npcDialog.ShowDialog(LocalizerUtility.Localized("DF2_EP3_1001"), Module1.nr<string>(2179575233u), LocalizerUtility.Localized("DF2_EP3_1011"), null, 0, true);
				num2 = 705014693;
				continue;
				IL_75:
				this.jct.OnDefense2IntroEnd(false);
				num2 = 736199818;
				continue;
				IL_22E:
				if (!(this.jct.IntroAnim != null))
				{
					num2 = 1039407043;
				}
				else
				{
					num2 = 321840751;
				}
				continue;
				IL_4B:
				this.jct.black.SetActive(false);
				num2 = 1363434885;
				continue;
				IL_14A:
				this.jct.npcDialog.ShowDialog(LocalizerUtility.Localized("DF2_EP3_1008"), Module1.no<string>(118224134u), LocalizerUtility.Localized("DF2_EP3_1012"), null, 0, true);
				num2 = 548653377;
				continue;
				IL_1A6:
				Utility.SetActive(this.jct.npcDialog, false);
				num2 = 674254349;
				continue;
				IL_2F1:
				this.jct.npcDialog.ShowDialog(LocalizerUtility.Localized("DF2_EP3_1007"), Module1.np<string>(3255122006u), LocalizerUtility.Localized("DF2_EP3_1010"), null, 0, true);
				num2 = 2132551919;
				continue;
				IL_AC:
				this.jct.npcDialog.ShowDialog(LocalizerUtility.Localized("DF2_EP3_1008"), Module1.np<string>(2478003419u), LocalizerUtility.Localized("DF2_EP3_1011"), null, 0, true);
				// After this dialog, the next step depends on whether the nation is 0.
				if (this.jcp != (Global.Nations)0)
				{
					num2 = 134652903;
				}
				else
				{
					num2 = 2054436480;
				}
			}
			IL_2C2:
			return result;
		}

		[DebuggerHidden]
		public void Dispose()
		{
			// Disposing sets the state to -1, ending the sequence.
			this.jcr = -1;
		}

		[DebuggerHidden]
		public void Reset()
		{
			throw ei.NewNotSupported();
		}

		internal static NotSupportedException NewNotSupported()
		{
			return new NotSupportedException();
		}
	}

	private sealed partial class ej : IEnumerator<object>, IDisposable, IEnumerator
	{
		/// <summary>
		/// GameObject used by this enumerator.
		/// </summary>
		internal GameObject jcv;

		/// <summary>
		/// Resume state of this enumerator.
		/// </summary>
		internal int jcw;

		/// <summary>
		/// Last yielded object, returned by both Current getters.
		/// </summary>
		internal object jcx;

		/// <summary>
		/// Owning scene of this enumerator.
		/// </summary>
		internal Scene_Game jcy;

		object IEnumerator<object>.Current
		{
			[DebuggerHidden]
			get
			{
				return this.jcx;
			}
		}

		object IEnumerator.Current
		{
			[DebuggerHidden]
			get
			{
				return this.jcx;
			}
		}
	}
}
