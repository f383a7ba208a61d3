/*
 * Recycles instances of one prefab. Spawn pops an available instance or instantiates a new one,
 * and Unspawn deactivates an instance and pushes it back. The available stack holds inactive
 * instances ready for reuse, while the all list records every instance ever created, so the active
 * count is their difference. The initialization function runs only on newly created instances, but
 * Configure is sent with the identity on every spawn.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameObjectPool
{
	// The prefab that this holds instances of.
	private	GameObject prefab;
	// The stack of currently available instances.
	private	Stack<GameObject> available;
	// A list of all instances this has ever created.
	private	List<GameObject> all;
	private	System.Action<GameObject> initializationFunction;
	private	bool setActiveRecursively;

	public	GameObjectPool(GameObject prefab, int initialCapacity, System.Action<GameObject> initializationFunction,
	                       bool setActiveRecursively)
	{
		this.prefab = prefab;
		if (initialCapacity > 0)
		{
			available = new Stack<GameObject>(initialCapacity);
			all = new List<GameObject>(initialCapacity);
		}
		else
		{
			available = new Stack<GameObject>();
			all = new List<GameObject>();
		}
		this.initializationFunction = initializationFunction;
		this.setActiveRecursively = setActiveRecursively;
	}

	/// <summary>
	/// Reuses the last unspawned instance when one exists, otherwise instantiates; in both paths
	/// the object receives Configure with identity.
	/// </summary>
	public	GameObject Spawn(Vector3 position, Quaternion rotation, int identity  )
	{
		GameObject ObjectSpawned;

		if (available.Count == 0)
		{
			ObjectSpawned = Object.Instantiate(prefab, position, rotation);
			
			if (initializationFunction != null)
			{
				initializationFunction(ObjectSpawned);
			}
			all.Add(ObjectSpawned);
		}
		else
		{
			ObjectSpawned = available.Pop();
			Transform trans = ObjectSpawned.transform;
			trans.position = position;
			trans.rotation = rotation;
			SetActive(ObjectSpawned, true);

		}
		ObjectSpawned.SendMessage("Configure",identity,SendMessageOptions.DontRequireReceiver );
		return ObjectSpawned;
	}

	
	public	bool Unspawn(GameObject obj)
	{
		// Stack.Contains is a linear search; it stops a second Unspawn from pushing the same
		// object twice, which would let two Spawns return the same instance.
		if (!available.Contains(obj))
		{
			available.Push(obj);
			SetActive(obj, false);
			return true;
		}
		else
		{
			return false;
		}
	}

	public	void PrePopulate(int count)
	{
		// All instances are spawned before any is unspawned; interleaving would make each Spawn
		// pop the object just returned, so only one would ever exist.
		GameObject[] temp = new GameObject[count];
		for (int i = 0; i < count; ++i)
		{
			temp[i] = Spawn(Vector3.zero, Quaternion.identity,0);
			SetActive(temp[i], false);
		}
		for (int i = 0; i < count; ++i)
		{
			Unspawn(temp[i]);
		}
	}

	public	void UnspawnAll()
	{
		// Inactive objects are skipped, and Unspawn's own check also keeps available free of
		// duplicates.
		foreach (GameObject obj in all)
		{
			if (obj.activeSelf)
			{
				Unspawn(obj);
			}
		}
	}

	public	void TellAllInPoolModeIsOver()
	{
		foreach (GameObject obj in all)
		{
			if (obj.activeSelf)
			{
				obj.BroadcastMessage("ModeIsOver");
			}
		}
	}

	public	void Clear()
	{
		UnspawnAll();
		// Active objects are deactivated first, then only the pool's references are dropped; no
		// object is destroyed.
		available.Clear();
		all.Clear();
	}

	public	int GetActiveCount()
	{
		return all.Count - available.Count;
	}

	public	int GetAvailableCount()
	{
		return available.Count;
	}

	public	GameObject GetPrefab()
	{
		return prefab;
	}

	public	void ForEach(System.Action<GameObject> func, bool activeOnly)
	{
		foreach (GameObject obj in all)
		{
			if (!activeOnly || obj.activeSelf)
			{
				func(obj);
			}
		}
	}

	private	void SetActive(GameObject obj, bool val)
	{
		obj.SetActive(val);
	}
}
