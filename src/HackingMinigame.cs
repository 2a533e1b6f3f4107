/*
 * Runs a timed intrusion minigame over fifteen map targets: twelve pc targets at indices 0 to 11
 * and three boss targets at 12 to 14. Their taken state lives in the static pcs_inf array, saved
 * under the "NA_inf" key. Start loads that array. Update restyles the map sprites, highlights the
 * target picked in clicked_NA, advances a running attack and rolls its outcome. OnGUI draws the
 * side panel, computes the success chance from GameVars.Efficiency and the target's pcs_eff entry,
 * and starts or closes an attack. OnGUI sets SA_flag0, SA_flag1, timer and end, which Update reads
 * every frame, so the roll in Update uses whatever chance OnGUI last computed.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;
[Serializable]
public class HackingMinigame : MonoBehaviour
{
	/// <summary>
	/// Per-target tables, indexed 0 to 14 like pcs_inf; Main fills all three with 15 entries each.
	/// </summary>
	public Array pcs_req = new Array();

	/// <summary>
	/// Read by OnGUI for the panel heading of the selected target.
	/// </summary>
	public Array pcs_name = new Array();

	/// <summary>
	/// Divisor of GameVars.Efficiency when OnGUI computes chance for the selected target.
	/// </summary>
	public Array pcs_eff = new Array();

	/// <summary>
	/// Taken state per target: 1 after a successful intrusion, 0 otherwise. It is static, so all
	/// instances share it. Start loads it and every success writes the whole array back through
	/// PlayerPrefsX.
	/// </summary>
	[NonSerialized]
	public static int[] pcs_inf = new int[15];

	public GUIStyle buttoni2;

	public object tekst;

	/// <summary>
	/// Seconds since the attack button was pressed. It counts only while SA_flag1 is false, and
	/// reaching 3 sets SA_flag1 back to true.
	/// </summary>
	public float timer;

	/// <summary>
	/// Attack button caption; changed when an attack starts and while progress runs, and restored
	/// by the result dialog's Ok button.
	/// </summary>
	public string b_txt = "开始进攻";

	/// <summary>
	/// False during the 3-second delay after the attack button is pressed; progress and the
	/// scrolling hack text wait for it to turn true.
	/// </summary>
	public bool SA_flag1 = true;

	public bool SA_flag2 = true;

	/// <summary>
	/// True while no attack is running. The button can then start one, and the panel shows the odds
	/// bar instead of the progress bar. The Ok button of the result dialog sets it back to true.
	/// </summary>
	[NonSerialized]
	public static bool SA_flag0 = true;

	/// <summary>
	/// Fraction of the attack done, from 0 to 1. Reaching 1 triggers the outcome roll in Update,
	/// and it is zeroed on every frame that end is true.
	/// </summary>
	public float IntrusionProgress = 0f;

	/// <summary>
	/// Index of the selected target, 0 to 14; nothing in this class assigns it. Any other value
	/// hides the marker in Update.
	/// </summary>
	[NonSerialized]
	public static int clicked_NA;

	/// <summary>
	/// Success threshold in percent: chance times 100, capped at 90. It is kept after the roll so
	/// the Ok button can tell success from failure.
	/// </summary>
	public float _chance = 0f;

	/// <summary>
	/// Last outcome roll, 0 to 99; the attack succeeds when it does not exceed _chance.
	/// </summary>
	public int rand_chance;

	/// <summary>
	/// Float cursor into GameVars.hack_txt_array. It advances 20 entries per second and wraps to 0
	/// once it passes 40.
	/// </summary>
	public float hack_txt_n = 0f;

	public string hack_txt = string.Empty;

	/// <summary>
	/// GameVars.Efficiency divided by the selected target's pcs_eff entry, recomputed on every
	/// OnGUI call.
	/// </summary>
	public float chance;

	public GUIStyle font2;

	public GUIStyle button;

	public GUIStyle pisava2;

	public int target = -1;

	public string result_txt = string.Empty;

	public Texture2D bar_bg;

	public Texture2D bar;

	public GUIStyle font;

	public Texture2D bg_box;

	public Texture2D box;

	public GUIStyle bossGui;

	public GUIStyle icon_bg;

	public Texture2D pc_icon;

	public Texture2D boss_icon;

	public Texture2D text_boss_off;

	public Texture2D text_boss_mirror_off;

	public Texture2D text_pc_off;

	public Texture2D boss_mirror_icon;

	/// <summary>
	/// Marker that Update moves onto the selected target and scales around it.
	/// </summary>
	public GameObject selected;

	public GameObject pc_0;

	public GameObject pc_1;

	public GameObject pc_2;

	public GameObject pc_3;

	public GameObject pc_4;

	public GameObject pc_5;

	public GameObject pc_6;

	public GameObject pc_7;

	public GameObject pc_8;

	public GameObject pc_9;

	public GameObject pc_10;

	public GameObject pc_11;

	public GameObject boss_1;

	public GameObject boss_2;

	public GameObject boss_3;

	public Sprite boss_off;

	public Sprite boss_mirror_off;

	public Sprite off_spr;

	public Texture2D bot_bar;

	public Texture2D money;

	public GUIStyle font3;

	public Texture b_back;

	public GUIStyle b_back_style;

	/// <summary>
	/// Normal scale for unselected targets; the selected target is drawn at 0.23 instead.
	/// </summary>
	public Vector3 org = new Vector3(0.15f, 0.15f, 1f);

	/// <summary>
	/// True from the outcome roll until Ok is pressed. It shows the result dialog, halts progress
	/// and keeps IntrusionProgress at 0.
	/// </summary>
	public bool end = false;

	/// <summary>
	/// The selected target's pcs_eff entry as a float; it is the divisor of chance.
	/// </summary>
	public float EfficiencyRatio;

	public virtual void Start()
	{
		GameVars.testingcont = 1;
		// The arguments ask for 15 entries of 0 as the fallback when nothing is saved, so the map
		// indices all exist before the first Update reads them.
		pcs_inf = PlayerPrefsX.GetIntArray("NA_inf", 0, 15);
	}

	/// <summary>
	/// Runs every frame in four stages: sprite state, selection highlight, attack progress and
	/// outcome roll. The roll reads chance, which only OnGUI sets.
	/// </summary>
	public virtual void Update()
	{
		// Once all three boss entries are 1, GameVars.kontinent switches to a fixed value, and it
		// is reassigned on every frame after that.
		if (pcs_inf[12] == 1 && pcs_inf[13] == 1 && pcs_inf[14] == 1)
		{
			GameVars.kontinent = "非洲";
		}
		int i = 0;
		// Swaps the sprite of every taken target to its off image: off_spr for indices 0 to 11,
		// boss_mirror_off for 12 and 14, and boss_off for 13. Entries of 0 leave the sprite as it
		// is.
		while (i < pcs_inf.Length)
		{
			if (pcs_inf[i] == 1)
			{
				if (i == 0)
				{
					((SpriteRenderer)pc_0.GetComponent(typeof(SpriteRenderer))).sprite = off_spr;
				}
				else if (i == 1)
				{
					((SpriteRenderer)pc_1.GetComponent(typeof(SpriteRenderer))).sprite = off_spr;
				}
				else if (i == 2)
				{
					((SpriteRenderer)pc_2.GetComponent(typeof(SpriteRenderer))).sprite = off_spr;
				}
				else if (i == 3)
				{
					((SpriteRenderer)pc_3.GetComponent(typeof(SpriteRenderer))).sprite = off_spr;
				}
				else if (i == 4)
				{
					((SpriteRenderer)pc_4.GetComponent(typeof(SpriteRenderer))).sprite = off_spr;
				}
				else if (i == 5)
				{
					((SpriteRenderer)pc_5.GetComponent(typeof(SpriteRenderer))).sprite = off_spr;
				}
				else if (i == 6)
				{
					((SpriteRenderer)pc_6.GetComponent(typeof(SpriteRenderer))).sprite = off_spr;
				}
				else if (i == 7)
				{
					((SpriteRenderer)pc_7.GetComponent(typeof(SpriteRenderer))).sprite = off_spr;
				}
				else if (i == 8)
				{
					((SpriteRenderer)pc_8.GetComponent(typeof(SpriteRenderer))).sprite = off_spr;
				}
				else if (i == 9)
				{
					((SpriteRenderer)pc_9.GetComponent(typeof(SpriteRenderer))).sprite = off_spr;
				}
				else if (i == 10)
				{
					((SpriteRenderer)pc_10.GetComponent(typeof(SpriteRenderer))).sprite = off_spr;
				}
				else if (i == 11)
				{
					((SpriteRenderer)pc_11.GetComponent(typeof(SpriteRenderer))).sprite = off_spr;
				}
				else if (i == 12)
				{
					((SpriteRenderer)boss_1.GetComponent(typeof(SpriteRenderer))).sprite = boss_mirror_off;
				}
				else if (i == 13)
				{
					((SpriteRenderer)boss_2.GetComponent(typeof(SpriteRenderer))).sprite = boss_off;
				}
				else if (i == 14)
				{
					((SpriteRenderer)boss_3.GetComponent(typeof(SpriteRenderer))).sprite = boss_mirror_off;
				}
			}
			i++;
		}
		// Each branch sets every target to org, enlarges the selected one to 0.23, and moves the
		// marker to that target's x and y while keeping the marker's own z. The marker is scaled
		// 2.2044432 around targets 0 to 11 and 5 around the boss targets.
		if (clicked_NA == 0)
		{
			pc_0.transform.localScale = new Vector3(0.23f, 0.23f, 1f);
			pc_1.transform.localScale = org;
			pc_2.transform.localScale = org;
			pc_3.transform.localScale = org;
			pc_4.transform.localScale = org;
			pc_5.transform.localScale = org;
			pc_6.transform.localScale = org;
			pc_7.transform.localScale = org;
			pc_8.transform.localScale = org;
			pc_9.transform.localScale = org;
			pc_10.transform.localScale = org;
			pc_11.transform.localScale = org;
			boss_1.transform.localScale = org;
			boss_2.transform.localScale = org;
			boss_3.transform.localScale = org;
			selected.transform.localScale = new Vector3(2.2044432f, 2.2044432f, 1f);
			float x = pc_0.transform.position.x;
			// The position is copied, edited and written back one axis at a time, because
			// transform.position returns a copy of the Vector3 struct.
			Vector3 position = selected.transform.position;
			position.x = x;
			selected.transform.position = position;
			float y = pc_0.transform.position.y;
			Vector3 position3 = selected.transform.position;
			position3.y = y;
			selected.transform.position = position3;
		}
		else if (clicked_NA == 1)
		{
			pc_0.transform.localScale = org;
			pc_1.transform.localScale = new Vector3(0.23f, 0.23f, 1f);
			pc_2.transform.localScale = org;
			pc_3.transform.localScale = org;
			pc_4.transform.localScale = org;
			pc_5.transform.localScale = org;
			pc_6.transform.localScale = org;
			pc_7.transform.localScale = org;
			pc_8.transform.localScale = org;
			pc_9.transform.localScale = org;
			pc_10.transform.localScale = org;
			pc_11.transform.localScale = org;
			boss_1.transform.localScale = org;
			boss_2.transform.localScale = org;
			boss_3.transform.localScale = org;
			selected.transform.localScale = new Vector3(2.2044432f, 2.2044432f, 1f);
			float x2 = pc_1.transform.position.x;
			Vector3 position5 = selected.transform.position;
			position5.x = x2;
			selected.transform.position = position5;
			float y2 = pc_1.transform.position.y;
			Vector3 position7 = selected.transform.position;
			position7.y = y2;
			selected.transform.position = position7;
		}
		else if (clicked_NA == 2)
		{
			pc_0.transform.localScale = org;
			pc_1.transform.localScale = org;
			pc_2.transform.localScale = new Vector3(0.23f, 0.23f, 1f);
			pc_3.transform.localScale = org;
			pc_4.transform.localScale = org;
			pc_5.transform.localScale = org;
			pc_6.transform.localScale = org;
			pc_7.transform.localScale = org;
			pc_8.transform.localScale = org;
			pc_9.transform.localScale = org;
			pc_10.transform.localScale = org;
			pc_11.transform.localScale = org;
			boss_1.transform.localScale = org;
			boss_2.transform.localScale = org;
			boss_3.transform.localScale = org;
			selected.transform.localScale = new Vector3(2.2044432f, 2.2044432f, 1f);
			float x3 = pc_2.transform.position.x;
			Vector3 position9 = selected.transform.position;
			position9.x = x3;
			selected.transform.position = position9;
			float y3 = pc_2.transform.position.y;
			Vector3 position11 = selected.transform.position;
			position11.y = y3;
			selected.transform.position = position11;
		}
		else if (clicked_NA == 3)
		{
			pc_0.transform.localScale = org;
			pc_1.transform.localScale = org;
			pc_2.transform.localScale = org;
			pc_3.transform.localScale = new Vector3(0.23f, 0.23f, 1f);
			pc_4.transform.localScale = org;
			pc_5.transform.localScale = org;
			pc_6.transform.localScale = org;
			pc_7.transform.localScale = org;
			pc_8.transform.localScale = org;
			pc_9.transform.localScale = org;
			pc_10.transform.localScale = org;
			pc_11.transform.localScale = org;
			boss_1.transform.localScale = org;
			boss_2.transform.localScale = org;
			boss_3.transform.localScale = org;
			selected.transform.localScale = new Vector3(2.2044432f, 2.2044432f, 1f);
			float x4 = pc_3.transform.position.x;
			Vector3 position13 = selected.transform.position;
			position13.x = x4;
			selected.transform.position = position13;
			float y4 = pc_3.transform.position.y;
			Vector3 position15 = selected.transform.position;
			position15.y = y4;
			selected.transform.position = position15;
		}
		else if (clicked_NA == 4)
		{
			pc_0.transform.localScale = org;
			pc_1.transform.localScale = org;
			pc_2.transform.localScale = org;
			pc_3.transform.localScale = org;
			pc_4.transform.localScale = new Vector3(0.23f, 0.23f, 1f);
			pc_5.transform.localScale = org;
			pc_6.transform.localScale = org;
			pc_7.transform.localScale = org;
			pc_8.transform.localScale = org;
			pc_9.transform.localScale = org;
			pc_10.transform.localScale = org;
			pc_11.transform.localScale = org;
			boss_1.transform.localScale = org;
			boss_2.transform.localScale = org;
			boss_3.transform.localScale = org;
			selected.transform.localScale = new Vector3(2.2044432f, 2.2044432f, 1f);
			float x5 = pc_4.transform.position.x;
			Vector3 position17 = selected.transform.position;
			position17.x = x5;
			selected.transform.position = position17;
			float y5 = pc_4.transform.position.y;
			Vector3 position19 = selected.transform.position;
			position19.y = y5;
			selected.transform.position = position19;
		}
		else if (clicked_NA == 5)
		{
			pc_0.transform.localScale = org;
			pc_1.transform.localScale = org;
			pc_2.transform.localScale = org;
			pc_3.transform.localScale = org;
			pc_4.transform.localScale = org;
			pc_5.transform.localScale = new Vector3(0.23f, 0.23f, 1f);
			pc_6.transform.localScale = org;
			pc_7.transform.localScale = org;
			pc_8.transform.localScale = org;
			pc_9.transform.localScale = org;
			pc_10.transform.localScale = org;
			pc_11.transform.localScale = org;
			boss_1.transform.localScale = org;
			boss_2.transform.localScale = org;
			boss_3.transform.localScale = org;
			selected.transform.localScale = new Vector3(2.2044432f, 2.2044432f, 1f);
			float x6 = pc_5.transform.position.x;
			Vector3 position21 = selected.transform.position;
			position21.x = x6;
			selected.transform.position = position21;
			float y6 = pc_5.transform.position.y;
			Vector3 position23 = selected.transform.position;
			position23.y = y6;
			selected.transform.position = position23;
		}
		else if (clicked_NA == 6)
		{
			pc_0.transform.localScale = org;
			pc_1.transform.localScale = org;
			pc_2.transform.localScale = org;
			pc_3.transform.localScale = org;
			pc_4.transform.localScale = org;
			pc_5.transform.localScale = org;
			pc_6.transform.localScale = new Vector3(0.23f, 0.23f, 1f);
			pc_7.transform.localScale = org;
			pc_8.transform.localScale = org;
			pc_9.transform.localScale = org;
			pc_10.transform.localScale = org;
			pc_11.transform.localScale = org;
			boss_1.transform.localScale = org;
			boss_2.transform.localScale = org;
			boss_3.transform.localScale = org;
			selected.transform.localScale = new Vector3(2.2044432f, 2.2044432f, 1f);
			float x7 = pc_6.transform.position.x;
			Vector3 position25 = selected.transform.position;
			position25.x = x7;
			selected.transform.position = position25;
			float y7 = pc_6.transform.position.y;
			Vector3 position27 = selected.transform.position;
			position27.y = y7;
			selected.transform.position = position27;
		}
		else if (clicked_NA == 7)
		{
			pc_0.transform.localScale = org;
			pc_1.transform.localScale = org;
			pc_2.transform.localScale = org;
			pc_3.transform.localScale = org;
			pc_4.transform.localScale = org;
			pc_5.transform.localScale = org;
			pc_6.transform.localScale = org;
			pc_7.transform.localScale = new Vector3(0.23f, 0.23f, 1f);
			pc_8.transform.localScale = org;
			pc_9.transform.localScale = org;
			pc_10.transform.localScale = org;
			pc_11.transform.localScale = org;
			boss_1.transform.localScale = org;
			boss_2.transform.localScale = org;
			boss_3.transform.localScale = org;
			selected.transform.localScale = new Vector3(2.2044432f, 2.2044432f, 1f);
			float x8 = pc_7.transform.position.x;
			Vector3 position29 = selected.transform.position;
			position29.x = x8;
			selected.transform.position = position29;
			float y8 = pc_7.transform.position.y;
			Vector3 position31 = selected.transform.position;
			position31.y = y8;
			selected.transform.position = position31;
		}
		else if (clicked_NA == 8)
		{
			pc_0.transform.localScale = org;
			pc_1.transform.localScale = org;
			pc_2.transform.localScale = org;
			pc_3.transform.localScale = org;
			pc_4.transform.localScale = org;
			pc_5.transform.localScale = org;
			pc_6.transform.localScale = org;
			pc_7.transform.localScale = org;
			pc_8.transform.localScale = new Vector3(0.23f, 0.23f, 1f);
			pc_9.transform.localScale = org;
			pc_10.transform.localScale = org;
			pc_11.transform.localScale = org;
			boss_1.transform.localScale = org;
			boss_2.transform.localScale = org;
			boss_3.transform.localScale = org;
			selected.transform.localScale = new Vector3(2.2044432f, 2.2044432f, 1f);
			float x9 = pc_8.transform.position.x;
			Vector3 position33 = selected.transform.position;
			position33.x = x9;
			selected.transform.position = position33;
			float y9 = pc_8.transform.position.y;
			Vector3 position35 = selected.transform.position;
			position35.y = y9;
			selected.transform.position = position35;
		}
		else if (clicked_NA == 9)
		{
			pc_0.transform.localScale = org;
			pc_1.transform.localScale = org;
			pc_2.transform.localScale = org;
			pc_3.transform.localScale = org;
			pc_4.transform.localScale = org;
			pc_5.transform.localScale = org;
			pc_6.transform.localScale = org;
			pc_7.transform.localScale = org;
			pc_8.transform.localScale = org;
			pc_9.transform.localScale = new Vector3(0.23f, 0.23f, 1f);
			pc_10.transform.localScale = org;
			pc_11.transform.localScale = org;
			boss_1.transform.localScale = org;
			boss_2.transform.localScale = org;
			boss_3.transform.localScale = org;
			selected.transform.localScale = new Vector3(2.2044432f, 2.2044432f, 1f);
			float x10 = pc_9.transform.position.x;
			Vector3 position37 = selected.transform.position;
			position37.x = x10;
			selected.transform.position = position37;
			float y10 = pc_9.transform.position.y;
			Vector3 position39 = selected.transform.position;
			position39.y = y10;
			selected.transform.position = position39;
		}
		else if (clicked_NA == 10)
		{
			pc_0.transform.localScale = org;
			pc_1.transform.localScale = org;
			pc_2.transform.localScale = org;
			pc_3.transform.localScale = org;
			pc_4.transform.localScale = org;
			pc_5.transform.localScale = org;
			pc_6.transform.localScale = org;
			pc_7.transform.localScale = org;
			pc_8.transform.localScale = org;
			pc_9.transform.localScale = org;
			pc_10.transform.localScale = new Vector3(0.23f, 0.23f, 1f);
			pc_11.transform.localScale = org;
			boss_1.transform.localScale = org;
			boss_2.transform.localScale = org;
			boss_3.transform.localScale = org;
			selected.transform.localScale = new Vector3(2.2044432f, 2.2044432f, 1f);
			float x11 = pc_10.transform.position.x;
			Vector3 position41 = selected.transform.position;
			position41.x = x11;
			selected.transform.position = position41;
			float y11 = pc_10.transform.position.y;
			Vector3 position43 = selected.transform.position;
			position43.y = y11;
			selected.transform.position = position43;
		}
		else if (clicked_NA == 11)
		{
			pc_0.transform.localScale = org;
			pc_1.transform.localScale = org;
			pc_2.transform.localScale = org;
			pc_3.transform.localScale = org;
			pc_4.transform.localScale = org;
			pc_5.transform.localScale = org;
			pc_6.transform.localScale = org;
			pc_7.transform.localScale = org;
			pc_8.transform.localScale = org;
			pc_9.transform.localScale = org;
			pc_10.transform.localScale = org;
			pc_11.transform.localScale = new Vector3(0.23f, 0.23f, 1f);
			boss_1.transform.localScale = org;
			boss_2.transform.localScale = org;
			boss_3.transform.localScale = org;
			selected.transform.localScale = new Vector3(2.2044432f, 2.2044432f, 1f);
			float x12 = pc_11.transform.position.x;
			Vector3 position45 = selected.transform.position;
			position45.x = x12;
			selected.transform.position = position45;
			float y12 = pc_11.transform.position.y;
			Vector3 position47 = selected.transform.position;
			position47.y = y12;
			selected.transform.position = position47;
		}
		else if (clicked_NA == 12)
		{
			pc_0.transform.localScale = org;
			pc_1.transform.localScale = org;
			pc_2.transform.localScale = org;
			pc_3.transform.localScale = org;
			pc_4.transform.localScale = org;
			pc_5.transform.localScale = org;
			pc_6.transform.localScale = org;
			pc_7.transform.localScale = org;
			pc_8.transform.localScale = org;
			pc_9.transform.localScale = org;
			pc_10.transform.localScale = org;
			pc_11.transform.localScale = org;
			boss_1.transform.localScale = new Vector3(0.23f, 0.23f, 1f);
			boss_2.transform.localScale = org;
			boss_3.transform.localScale = org;
			selected.transform.localScale = new Vector3(5f, 5f, 1f);
			float x13 = boss_1.transform.position.x;
			Vector3 position49 = selected.transform.position;
			position49.x = x13;
			selected.transform.position = position49;
			float y13 = boss_1.transform.position.y;
			Vector3 position51 = selected.transform.position;
			position51.y = y13;
			selected.transform.position = position51;
		}
		else if (clicked_NA == 13)
		{
			pc_0.transform.localScale = org;
			pc_1.transform.localScale = org;
			pc_2.transform.localScale = org;
			pc_3.transform.localScale = org;
			pc_4.transform.localScale = org;
			pc_5.transform.localScale = org;
			pc_6.transform.localScale = org;
			pc_7.transform.localScale = org;
			pc_8.transform.localScale = org;
			pc_9.transform.localScale = org;
			pc_10.transform.localScale = org;
			pc_11.transform.localScale = org;
			boss_1.transform.localScale = org;
			boss_2.transform.localScale = new Vector3(0.23f, 0.23f, 1f);
			boss_3.transform.localScale = org;
			selected.transform.localScale = new Vector3(5f, 5f, 1f);
			float x14 = boss_2.transform.position.x;
			Vector3 position53 = selected.transform.position;
			position53.x = x14;
			selected.transform.position = position53;
			float y14 = boss_2.transform.position.y;
			Vector3 position55 = selected.transform.position;
			position55.y = y14;
			selected.transform.position = position55;
		}
		else if (clicked_NA == 14)
		{
			pc_0.transform.localScale = org;
			pc_1.transform.localScale = org;
			pc_2.transform.localScale = org;
			pc_3.transform.localScale = org;
			pc_4.transform.localScale = org;
			pc_5.transform.localScale = org;
			pc_6.transform.localScale = org;
			pc_7.transform.localScale = org;
			pc_8.transform.localScale = org;
			pc_9.transform.localScale = org;
			pc_10.transform.localScale = org;
			pc_11.transform.localScale = org;
			boss_1.transform.localScale = org;
			boss_2.transform.localScale = org;
			boss_3.transform.localScale = new Vector3(0.23f, 0.23f, 1f);
			selected.transform.localScale = new Vector3(5f, 5f, 1f);
			float x15 = boss_3.transform.position.x;
			Vector3 position57 = selected.transform.position;
			position57.x = x15;
			selected.transform.position = position57;
			float y15 = boss_3.transform.position.y;
			Vector3 position59 = selected.transform.position;
			position59.y = y15;
			selected.transform.position = position59;
		}
		else
		{
			// Any index outside 0 to 14, such as -1, resets all scales and moves the marker to x
			// and y of -1000.
			pc_0.transform.localScale = org;
			pc_1.transform.localScale = org;
			pc_2.transform.localScale = org;
			pc_3.transform.localScale = org;
			pc_4.transform.localScale = org;
			pc_5.transform.localScale = org;
			pc_6.transform.localScale = org;
			pc_7.transform.localScale = org;
			pc_8.transform.localScale = org;
			pc_9.transform.localScale = org;
			pc_10.transform.localScale = org;
			pc_11.transform.localScale = org;
			boss_1.transform.localScale = org;
			boss_2.transform.localScale = org;
			boss_3.transform.localScale = org;
			Vector3 position61 = selected.transform.position;
			position61.x = -1000f;
			selected.transform.position = position61;
			Vector3 position62 = selected.transform.position;
			position62.y = -1000f;
			selected.transform.position = position62;
		}
		// The timer runs only during the delay. Once it reaches 3, SA_flag1 turns true and stays
		// true on each frame, because timer is reset only at the next button press.
		if (!SA_flag1)
		{
			timer += 1f * Time.deltaTime;
		}
		if (!(timer < 3f))
		{
			SA_flag1 = true;
		}
		// Progress advances only after the delay, during an attack, before completion and while no
		// result is shown.
		if (SA_flag1 && !SA_flag0 && !(IntrusionProgress >= 1f) && !end)
		{
			b_txt = "侵入中";
			// Progress rises by a third per second, so the bar fills in 3 seconds.
			IntrusionProgress += 10f * Time.deltaTime / 30f;
			// At or below 40 the cursor climbs by 20 per second, about 0.33 per frame at 60 fps.
			// Once it passes 40 it returns to 0, so at normal frame rates the indices run from 0
			// to 40.
			if (!(hack_txt_n <= 40f))
			{
				hack_txt_n = 0f;
			}
			else
			{
				hack_txt_n += 20f * Time.deltaTime;
			}
			// The int cast truncates the cursor, so each entry shows for about a twentieth of a
			// second.
			hack_txt = GameVars.hack_txt_array[(int)hack_txt_n];
		}
		// Outcome roll, once per attack. end is set here, and the block at the end of Update
		// zeroes IntrusionProgress in the same frame, so this test fails on the next frame.
		if (!(IntrusionProgress < 1f))
		{
			// Example: chance 0.5 gives _chance 50, so rolls 0 to 50 win, 51 out of 100. Chance
			// 1.2 gives 120, capped to 90, so rolls 0 to 90 win, 91 out of 100.
			_chance = chance * 100f;
			if (!(_chance <= 90f))
			{
				_chance = 90f;
			}
			// The integer overload of Range excludes the upper bound, so the roll is 0 to 99.
			rand_chance = UnityEngine.Random.Range(0, 100);
			if (!(rand_chance > _chance))
			{
				// Marks the target taken and saves the whole array at once.
				pcs_inf[clicked_NA] = 1;
				PlayerPrefsX.SetIntArray("NA_inf", pcs_inf);
				// Indices 12 to 14 are the boss targets.
				if (clicked_NA >= 12)
				{
					// Both branches give the reward; only a stronghold adds to bosses_defeated.
					Functions.Give_Reward();
					// The success message is followed by GameVars.txt_award and then, on a new
					// line, GameVars.txt_NOTaward.
					result_txt = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("你已成功侵入目标", GameVars.txt_award), "\n"), GameVars.txt_NOTaward);
					GameVars.boss_n_def++;
					PlayerPrefs.SetInt("bosses_defeated", GameVars.boss_n_def);
				}
				else
				{
					Functions.Give_Reward();
					result_txt = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("你成功侵入了目标，获得了经验和知识。但你依然需要警惕。", GameVars.txt_award), "\n"), GameVars.txt_NOTaward);
				}
			}
			else
			{
				// A failure applies the penalty and leaves pcs_inf unchanged, so the same target
				// can be attacked again after Ok.
				Functions.Give_Penalty();
				// On failure, only txt_NOTaward follows the message.
				result_txt = Boo.Lang.Runtime.RuntimeServices.op_Addition("侵入失败，毫无疑问你只能放弃。让我们希望FBI不会介入。", GameVars.txt_NOTaward);
			}
			end = true;
		}
		// Holds progress at 0 while the result dialog is open, so there is neither an advance nor
		// a second roll.
		if (end)
		{
			IntrusionProgress = 0f;
		}
	}

	/// <summary>
	/// Draws the target panel, bottom bar and result dialog, and recomputes chance. Unity may call
	/// it several times per frame, and each call repeats all of this.
	/// </summary>
	public virtual void OnGUI()
	{
		// Layout uses fractions of the screen size, so it scales with resolution; on 1920 by 1080
		// the header box starts at x 1152, y 162.
		GUI.Box(new Rect(Screen.width * 0.6f, Screen.height * 0.15f, Screen.width * 0.5f, Screen.height * 0.2f), string.Empty, bossGui);
		GUI.Box(new Rect(Screen.width * 0.6f, Screen.height * 0.37f, Screen.width * 0.5f, Screen.height * 0.4f), string.Empty, bossGui);
		GUI.Box(new Rect(Screen.width * 0.6f, Screen.height * 0.15f, Screen.width * 0.1f, Screen.height * 0.2f), string.Empty, icon_bg);
		// Boss targets 12 and 14 share the mirror icons and 13 uses the plain boss icons, each
		// swapped for a text image once taken. Targets below 12 use the pc icons.
		if (clicked_NA == 12 && pcs_inf[12] == 1 || clicked_NA == 14 && pcs_inf[14] == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.6f, Screen.height * 0.15f, Screen.width * 0.1f, Screen.height * 0.2f), text_boss_mirror_off, ScaleMode.StretchToFill, true, 10f);
		}
		else if (clicked_NA == 12 || clicked_NA == 14)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.6f, Screen.height * 0.15f, Screen.width * 0.1f, Screen.height * 0.2f), boss_mirror_icon, ScaleMode.StretchToFill, true, 10f);
		}
		if (clicked_NA == 13 && pcs_inf[13] == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.6f, Screen.height * 0.15f, Screen.width * 0.1f, Screen.height * 0.2f), text_boss_off, ScaleMode.StretchToFill, true, 10f);
		}
		else if (clicked_NA == 13)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.6f, Screen.height * 0.15f, Screen.width * 0.1f, Screen.height * 0.2f), boss_icon, ScaleMode.StretchToFill, true, 10f);
		}
		if (clicked_NA < 12)
		{
			if (pcs_inf[clicked_NA] == 1)
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.6f, Screen.height * 0.15f, Screen.width * 0.1f, Screen.height * 0.2f), text_pc_off, ScaleMode.StretchToFill, true, 10f);
			}
			else
			{
				GUI.DrawTexture(new Rect(Screen.width * 0.6f, Screen.height * 0.15f, Screen.width * 0.1f, Screen.height * 0.2f), pc_icon, ScaleMode.StretchToFill, true, 10f);
			}
		}
		// The heading font follows screen width; 0.03 of 1920 is 57.6, truncated to 57.
		font.fontSize = (int)(Screen.width * 0.03f);
		GUI.Label(new Rect(Screen.width * 0.675f, Screen.height * 0.15f, Screen.width * 0.34f, Screen.height * 0.18f), pcs_name[clicked_NA].ToString(), font);
		// chance is set on every call, before the branches below, so Update's roll uses the
		// selected target's value from the last GUI pass. Example: Efficiency 6 over a ratio of 12
		// gives 0.5, which draws a medium bar.
		EfficiencyRatio = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(pcs_eff[clicked_NA]);
		chance = GameVars.Efficiency / EfficiencyRatio;
		// Untaken target: shows the odds before an attack and the progress bar during one.
		if (pcs_inf[clicked_NA] == 0)
		{
			font2.fontSize = (int)(Screen.width * 0.022f);
			GUI.Label(new Rect(Screen.width * 0.63f, Screen.height * 0.35f, Screen.width * 0.1f, Screen.height * 0.2f), Boo.Lang.Runtime.RuntimeServices.op_Addition("成功可能", SA.chance_indicator), font2);
			GUI.DrawTexture(new Rect(Screen.width * 0.63f, Screen.height * 0.5f, Screen.width * 0.35f, Screen.height * 0.05f), bar_bg, ScaleMode.StretchToFill, true, 10f);
			if (SA_flag0)
			{
				// Under 0.4 is low, 0.4 to 0.75 medium and above 0.75 high, each drawn as a
				// fixed-width bar and stored in SA.chance_indicator. The label above is drawn
				// before this assignment, so it shows the band set in the previous GUI call.
				if (!(chance >= 0.4f))
				{
					GUI.DrawTexture(new Rect(Screen.width * 0.635f, Screen.height * 0.51f, Screen.width * 0.0825f, Screen.height * 0.03f), bar, ScaleMode.StretchToFill, true, 10f);
					SA.chance_indicator = "低";
				}
				else if (!(chance < 0.4f) && !(chance > 0.75f))
				{
					GUI.DrawTexture(new Rect(Screen.width * 0.635f, Screen.height * 0.51f, Screen.width * 0.17921053f, Screen.height * 0.03f), bar, ScaleMode.StretchToFill, true, 10f);
					SA.chance_indicator = "中";
				}
				else if (!(chance <= 0.75f))
				{
					GUI.DrawTexture(new Rect(Screen.width * 0.635f, Screen.height * 0.51f, Screen.width * (43f / 150f), Screen.height * 0.03f), bar, ScaleMode.StretchToFill, true, 10f);
					SA.chance_indicator = "高";
				}
			}
			else
			{
				// During an attack the bar width tracks progress: 0.34 of the screen width at 1,
				// and half that at 0.5.
				GUI.DrawTexture(new Rect(Screen.width * 0.635f, Screen.height * 0.51f, Screen.width * (0.34f * IntrusionProgress), Screen.height * 0.03f), bar, ScaleMode.StretchToFill, true, 10f);
				// The hack text appears only after the 3-second delay.
				if (SA_flag1)
				{
					pisava2.fontSize = (int)(Screen.width * 0.012f);
					GUI.Label(new Rect(Screen.width * 0.63f, Screen.height * 0.57f, Screen.width, Screen.height * 0.03f), hack_txt, pisava2);
				}
			}
			button.fontSize = (int)(Screen.width * 0.02f);
			// The SA_flag0 test comes after the button call, so the button is still drawn and
			// clickable during an attack but does nothing.
			if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.65f, Screen.width * 0.2f, Screen.height * 0.05f), b_txt, button) && SA_flag0)
			{
				// Both flags drop together. SA_flag0 hides the odds and blocks further clicks, and
				// SA_flag1 starts the timed delay in Update, counted from 0 for each attack.
				SA_flag0 = false;
				SA_flag1 = false;
				timer = 0f;
				b_txt = "开始...";
			}
		}
		else if (pcs_inf[clicked_NA] == 1)
		{
			// Taken target: a fixed notice replaces the odds and the button.
			font2.fontSize = (int)(Screen.width * 0.025f);
			GUI.Label(new Rect(Screen.width * 0.65f, Screen.height * 0.45f, Screen.width * 0.1f, Screen.height * 0.2f), "该目标已被侵入", font2);
		}
		else if (clicked_NA >= 12)
		{
			// Reached only when a boss entry holds a value other than 0 or 1.
			font2.fontSize = (int)(Screen.width * 0.022f);
			GUI.Label(new Rect(Screen.width * 0.65f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.2f), "保护很强\n需要手工接入", font2);
		}
		// The bottom bar is 50 pixels high at any resolution. The name and money come from
		// character slot 1 or 2 as set by GameVars.numberofchar, and any other value shows
		// neither.
		GUI.DrawTexture(new Rect(0f, Screen.height - 50, Screen.width, 50f), bot_bar, ScaleMode.StretchToFill, true, 10f);
		GUI.DrawTexture(new Rect(20f, Screen.height - 50, 50f, 50f), money, ScaleMode.StretchToFill, true, 10f);
		font3.fontSize = (int)(Screen.width * 0.02f);
		if (GameVars.numberofchar == 1)
		{
			GUI.Label(new Rect(Screen.width * 0.3f, Screen.height - 33f, 400f, 100f), Boo.Lang.Runtime.RuntimeServices.op_Addition("角色名", GameVars.stringToEdit), font3);
		}
		else if (GameVars.numberofchar == 2)
		{
			GUI.Label(new Rect(Screen.width * 0.3f, Screen.height - 33f, 400f, 100f), Boo.Lang.Runtime.RuntimeServices.op_Addition("角色名", GameVars.stringToEdit1), font3);
		}
		if (GameVars.numberofchar == 1)
		{
			GUI.Label(new Rect(Screen.width * 0.074f, Screen.height - 33f, 400f, 100f), Boo.Lang.Runtime.RuntimeServices.op_Addition(GameVars.money, " $"), font3);
		}
		else if (GameVars.numberofchar == 2)
		{
			GUI.Label(new Rect(Screen.width * 0.074f, Screen.height - 33f, 400f, 100f), Boo.Lang.Runtime.RuntimeServices.op_Addition(GameVars.money1, " $"), font3);
		}
		// loadingbar is cleared on every GUI call. The back button sets loadingbar1 and loads
		// scene 1 one second later through wait.
		GameVars.loadingbar = 0;
		if (GUI.Button(new Rect(Screen.width * 0.9f, Screen.height - 50, 50f, 50f), b_back, b_back_style))
		{
			GameVars.loadingbar1 = 1;
			StartCoroutine_Auto(wait());
		}
		// The result dialog stays until Ok is pressed. TextField's return value is discarded, so
		// edits to the shown text do not stick.
		if (end)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.15f, Screen.height * 0.15f, Screen.width * 0.7f, Screen.height * 0.7f), box, ScaleMode.StretchToFill, true, 10f);
			GUI.DrawTexture(new Rect(Screen.width * 0.16f, Screen.height * 0.17f, Screen.width * 0.68f, Screen.height * 0.66f), bg_box, ScaleMode.StretchToFill, true, 10f);
			pisava2.fontSize = (int)(Screen.width * 0.025f);
			GUI.TextField(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.5f), result_txt, pisava2);
			if (GUI.Button(new Rect(Screen.width * 0.18f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.05f), "Ok", button))
			{
				// Success is worked out again from the kept roll, so this must run before _chance
				// and rand_chance are zeroed below. A boss win sets bosslevel to clicked_NA % 12 +
				// 2: 12 gives 2, 13 gives 3 and 14 gives 4.
				if (clicked_NA >= 12 && !(rand_chance > _chance))
				{
					GameVars.bosslevel = clicked_NA % 12 + 2;
				}
				// Restores the idle state, so another target, or the same one after a failure, can
				// be attacked. timer is reset at the next button press instead.
				IntrusionProgress = 0f;
				SA_flag0 = true;
				SA_flag1 = true;
				b_txt = "开始进攻";
				_chance = 0f;
				rand_chance = 0;
				end = false;
			}
		}
	}

	/// <summary>
	/// Waits one second, then loads scene index 1; the back button starts it as a coroutine.
	/// </summary>
	public virtual IEnumerator wait()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(1);
	}

	/// <summary>
	/// Fills the three per-target tables with 15 entries each, in pcs_inf order. Each pcs_req entry
	/// holds the index before its own, and the first holds -1.
	/// </summary>
	public virtual void Main()
	{
		pcs_req = new Array(new int[15]
		{
			-1, 0, 1, 2, 3, 4, 5, 6, 7, 8,
			9, 10, 11, 12, 13
		});
		pcs_name = new Array(new string[15]
		{
			"Aion BrE", "\u5496\u5561\u5385", "\u5f53\u5730\u4e2d\u5b66", "asdf", "asdf", "asdf", "asdf", "asdf", "asdf", "asdf",
			"asdf", "asdf", "\u5927\u5b66", "\u4f4e\u4fdd\u62a4\u94f6\u884c", "\u5f53\u5730\u94f6\u884c"
		});
		// These entries divide Efficiency to give chance, so a larger entry lowers the odds.
		// Example: Efficiency 10 gives 1.0 against 10 and about 0.48 against 21.
		pcs_eff = new Array(new int[15]
		{
			10, 11, 12, 13, 14, 15, 16, 17, 18, 19,
			20, 21, 0, 0, 0
		});
	}
}
