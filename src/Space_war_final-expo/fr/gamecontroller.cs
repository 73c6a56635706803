/*
 * Endlessly spawns hazard waves after startWait, using MovePoint's static score to raise
 * difficulty. Each wave runs hazardCount rounds: one hazard along the spawnValues line every
 * round, plus extra spawns from the other edges once score exceeds 500, 1500 and 3000. Each round
 * waits spawnWait, then swaps in a random prefab pair; waveWait separates waves.
 */
using UnityEngine;
using System.Collections;

public class gamecontroller : MonoBehaviour {
	public GameObject hazard;
	public GameObject a0;
	public GameObject a1;
	public GameObject a2;
	public GameObject a3;
	public GameObject a4;
	public GameObject a5;
	public GameObject a6;
	public GameObject a7;
	public GameObject a8;
	public GameObject hazard2;
	private int randoms ;
	public Vector3 spawnValues;
	public Vector3 spawnValuesDn;
	public Vector3 spawnValuesL;
	public Vector3 spawnValuesD;
	public int hazardCount;
	public float spawnWait;
	public float startWait;
	public float waveWait;
	// Use this for initialization
	void Start () {
		StartCoroutine (SpawnWaves ());
	}
	IEnumerator SpawnWaves(){
		yield return new WaitForSeconds(startWait);
		while (true) {

            if (MovePoint.score > 5000) {
                spawnWait = 0.4f;
            }
            // This is checked after the 5000 test, so above 7000 the shorter wait wins, and the
            // field keeps it for later waves.
            if (MovePoint.score > 7000) {
                spawnWait = 0.3f;
            }
            for (int i = 0; i < hazardCount; i +=1){
	
					Vector3 spawnPosition = new Vector3 (Random.Range(-spawnValues.x,spawnValues.x), spawnValues.y , 0f);
					Vector3 spawnPosition2 = new Vector3(Random.Range (-spawnValuesDn.x,spawnValuesDn.x),spawnValuesDn.y,0f);
					// Side spawns fix x and randomise y, unlike the two spawns above.
					Vector3 spawnPosition3 = new Vector3(spawnValuesL.x,Random.Range (-spawnValuesL.y,spawnValuesL.y), 0f);
					Vector3 spawnPosition4 = new Vector3(spawnValuesD.x,Random.Range (-spawnValuesD.y,spawnValuesD.y), 0f);
					Quaternion spawnRotation = Quaternion.identity;
				
					Instantiate (hazard,spawnPosition,spawnRotation);
					if (MovePoint.score > 500) {
						Instantiate (hazard2,spawnPosition2,spawnRotation);
					}
					if (MovePoint.score > 1500) {
						Instantiate (hazard,spawnPosition3,spawnRotation);
					}
					if (MovePoint.score > 3000) {
						Instantiate (hazard2,spawnPosition4,spawnRotation);
					}
					Debug.Log(MovePoint.score);

					yield return new WaitForSeconds (spawnWait);
				// Integer Range excludes the upper bound, giving 1 to 5, so every draw replaces
				// both prefabs.
				randoms = Random.Range(1,6);
				if(randoms==1){
					hazard = a3;
					hazard2=a4;
				}
				else if(randoms ==2){
					hazard = a5;
					hazard2=a6;
				}
				else if(randoms ==3){
					hazard = a7;
					hazard2=a8;
				}
				else if(randoms ==4){
					hazard = a1;
					hazard2=a2;
				}
				else if(randoms ==5){
					hazard = a0;
					hazard2=a2;
				}



    			}
			yield return new WaitForSeconds (waveWait);
			
		} 
			
	}
}
