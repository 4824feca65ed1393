/*
 * Spawns a random platform prefab and attaches a BlockGeneration that carries the shared static
 * speed. Start makes the first one at the prefab's own position. Later calls place it at
 * positionInit plus posFinal and move its direct children's renderers to sorting layer capa.
 */
using UnityEngine;

public class PlatformSpawner : MonoBehaviour {

	public GameObject[] objects;
	public static float platformsSpeed;	
	public float rate;	
	public string capa;
	
	private float passed;

	// Use this for initialization
	void Start () {

		// Levels 3 to 5 set the speed to zero. In other levels the static keeps its last value.
		if(Application.loadedLevel == 3)
			{platformsSpeed = 0f;}
		else if(Application.loadedLevel == 4)
			{platformsSpeed = 0f;}


		else if(Application.loadedLevel == 5)
			{platformsSpeed = 0f;}		
	
		createPlatform (Vector3.zero, Vector3.zero);
	}
	
	public void createPlatform(Vector3 positionInit, Vector3 posFinal){

		
		// A zero start chooses the first-platform branch, which ignores posFinal.
		if(positionInit == Vector3.zero){
			int index = Random.Range(0,objects.Length);
			GameObject old = (GameObject)Instantiate(objects[index]);

			old.AddComponent<BlockGeneration>();
			old.GetComponent<BlockGeneration>().speed = platformsSpeed;			
			
			
			
		}else{
			int index = Random.Range(0,objects.Length);

			GameObject old = (GameObject)Instantiate(objects[index]);
			old.transform.position = positionInit;
			old.transform.position += posFinal ;

			GameObject hijo = null;
			for(int i = 0; i < old.transform.childCount; i++){

				
				hijo = old.transform.GetChild(i).gameObject;	
				
				if ( hijo.renderer != null ){					
					hijo.GetComponent<SpriteRenderer>().sortingLayerName  = capa;

				}					
			}


			old.AddComponent<BlockGeneration>();
			old.GetComponent<BlockGeneration>().speed = platformsSpeed;
			
			
		}
	}

}
