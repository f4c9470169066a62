/*
 * Start builds the level once: 140 trees per side, a row of 50 blocks, then two runs of randomly
 * picked obstacles along z, with a checkpoint between the runs and a finish after the second. Six
 * floats act as z cursors, one per prefab kind, each with its own start. Every branch adds the
 * same step to all six, so their offsets hold and each piece follows the last.
 */
using UnityEngine;
using Facebook.Unity;

public class levelGenerator : MonoBehaviour {

	public float numCheckpoints;
	public float difficulty;
	public float space;

	public GameObject block;
	public GameObject tree;
	public GameObject rotating;
	public GameObject moving;
	public GameObject checkpoint;
	public GameObject rotating2;
	public GameObject rotating3;
	public GameObject rotating4;

	public GameObject finish;

	private bool hasMoving=false;
	private float nextStep;

	// Use this for initialization
	void Start () {
		// The x spread grows with i (±125.1 around 200 at i=139), while the z range shrinks from
		// ±1236.478 to ±1166.978.
		for(int i=0;i<140;i++){
			Instantiate(tree, new Vector3(200+i*2*Random.Range(-0.45f,0.45f), 60.66346f, (1236.478f-i*0.5f)*(Random.Range(-1.0f,1.0f))), Quaternion.Euler(new Vector3(-90, 0, 0)));
		}

		for(int i=0;i<140;i++){
			Instantiate(tree, new Vector3(-150+i*2*Random.Range(-0.45f,0.45f), 60.66346f, (1236.478f-i*0.5f)*(Random.Range(-1.0f,1.0f))), Quaternion.Euler(new Vector3(-90, 0, 0)));
		}

		// Blocks go every 10 units from z=-1361.2 to -871.2, each with a random x offset of up to
		// ±4.65.
		for(int i=0;i<50;i++){
			Instantiate(block, new Vector3(15.41437f+1*Random.Range(-4.65f,4.65f), 63.52f, -1361.2f+i*10), Quaternion.Euler(new Vector3(-90, 0, 0)));
		}

		float y=-213.1f;
		float z=-1122.4f;
		float x=-834.7f;

		float w=10.0f;
		float w2=30.0f;
		float w3=-822.2f;
		float w4=-1131.61f;
		float w5=-1098.2f;
		for(int i=0;i<50;i++){

			// One integer from 0 to 9 a piece; the branches take ranges of it.
			float r=getRan();
			// A draw of 0 or 1 (20%) places a rotating piece and steps 30. A draw of 2 to 4 (30%)
			// places a moving piece or a block. A draw of 5 to 9 (50%) places a block.
			if(r<2){
				Instantiate(rotating, new Vector3(15.7f,727.55f, y), Quaternion.Euler(new Vector3(0, 0, 0)));	
				y+=30;
				z+=30;
				x+=30;
				
				w3+=30;
				w4+=30;
				w5+=30;
				
				
				hasMoving=false;
			}else if(r>1 && r<5){
				// hasMoving stops two moving pieces in a row. Every other branch clears it, so the
				// next draw of 2 to 4 places a moving piece again.
				if(hasMoving==false){
					Instantiate(moving, new Vector3(13,59.54f, (z)), Quaternion.Euler(new Vector3(0, 0, 0)));
					hasMoving=true;
				}else{
					Instantiate(block, new Vector3(15.41437f+1*Random.Range(-4.65f,4.65f), 63.52f, x), Quaternion.Euler(new Vector3(-90, 0, 0)));
					hasMoving=false;
				}
				y+=10;
				z+=10;
				x+=10;
				
				w3+=10;
				w4+=10;
				w5+=10;	
			}else{
				Instantiate(block, new Vector3(15.41437f+1*Random.Range(-4.65f,4.65f), 63.52f, x), Quaternion.Euler(new Vector3(-90, 0, 0)));
				y+=10;
				z+=10;
				x+=10;
				
				w3+=10;
				w4+=10;
				w5+=10;
				hasMoving=false;
			}
		}

		
		// The checkpoint sits 10 past the block cursor, then all cursors skip 30.
		Instantiate(checkpoint, new Vector3(15.41437f+1*Random.Range(-4.65f,4.65f), 61.96f, x+10), Quaternion.Euler(new Vector3(-90, 0, 0)));
		y+=30;
		z+=30;
		x+=30;

		w3+=30;
		w4+=30;
		w5+=30;

		for(int i=0;i<60;i++){
			float r=getRan();
			// In the second run, 0 or 1 places rotating, 2 places rotating2, 3 or 4 places
			// rotating3, 5 or 6 places rotating4, 7 places moving and 8 or 9 places a block. The
			// steps are 30, 30, 20, 20, 10 and 10.
			if(r<2){
				Instantiate(rotating, new Vector3(15.7f,727.55f, y), Quaternion.Euler(new Vector3(0, 0, 0)));
				y+=30;
				z+=30;
				x+=30;

				w3+=30;
				w4+=30;
				w5+=30;
				
			}else if(r>1 && r<3){
				
				Instantiate(rotating2, new Vector3(15.7f,63.49f, w3), Quaternion.Euler(new Vector3(-90, 0, 0)));
				y+=30;
				z+=30;
				x+=30;
				
				w3+=30;
				w4+=30;
				w5+=30;
			}else if(r>2 && r<5){
				
				Instantiate(rotating3, new Vector3(13,59.54f, w4), Quaternion.Euler(new Vector3(0, 0, 0)));
				y+=20;
				z+=20;
				x+=20;
				
				w3+=20;
				w4+=20;
				w5+=20;
			}else if(r>4 && r<7){
				
				Instantiate(rotating4, new Vector3(13,59.54f, w5), Quaternion.Euler(new Vector3(0, 0, 0)));
				y+=20;
				z+=20;
				x+=20;
				
				w3+=20;
				w4+=20;
				w5+=20;
			}else if(r>6 && r<8){
				
				Instantiate(moving, new Vector3(13,59.54f, (z)), Quaternion.Euler(new Vector3(0, 0, 0)));
				y+=10;
				z+=10;
				x+=10;
				
				w3+=10;
				w4+=10;
				w5+=10;
			}else{
				Instantiate(block, new Vector3(15.41437f+1*Random.Range(-4.65f,4.65f), 63.52f, x), Quaternion.Euler(new Vector3(-90, 0, 0)));
				y+=10;
				z+=10;
				x+=10;
				
				w3+=10;
				w4+=10;
				w5+=10;
			}
		}
			Instantiate(finish, new Vector3(15.41437f+1*Random.Range(-4.65f,4.65f), 61.9f, x+10), Quaternion.Euler(new Vector3(-90, 0, 0)));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The int overload of Random.Range excludes its max, so this returns a whole number from 0 to
	/// 9 as a float.
	/// </summary>
	public float getRan(){
		return Random.Range(0,10);
	}
}
