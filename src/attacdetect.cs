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
			string name = base.gameObject.transform.parent.name;
			Global.isEnemyCol = true;
			Global.KilledEnemy = name;
		}
	}
}
