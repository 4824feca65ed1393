using UnityEngine;

public class AutodestruccionScript : MonoBehaviour {

	//CUANTO VA A DURAR EN PANTALLA EL OBJETO (EN SEGUNDOS)
	public float tiempo;

	/// <summary>
	/// If tiempo is left at 0, the object is removed almost at once.
	/// </summary>
	void Start () {

		//LLAMAR AL METODO "Autodestruccion" DESPUES DE "tiempo" (SEGUNDOS)
		Invoke("Autodestruccion", tiempo);

	}

	//METODO PARA DESTRUIR EL OBJETO ASIGNADO
	void Autodestruccion(){
		Destroy(gameObject);
	}
}
