using UnityEngine;

public class attacdetect : MonoBehaviour
{
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "target")
		{
			Global.isEnemyCol = true;
			Global.KilledEnemy = gameObject.transform.parent.name;
		}
	}
}
