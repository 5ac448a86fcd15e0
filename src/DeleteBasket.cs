using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DeleteBasket : MonoBehaviour {

    private bool isActivate;
    private List<GameObject> basketList = new List<GameObject>();

    //Itween에서 destroy를 쓰지 않고 이곳으로 모아서 pencing 상황을 만들어주어 퍼포먼스가 향상됨
    //이런 처리를 하지 않으면 tk2dsprite에 문제가 생기는듯
    public void AddBasket(GameObject obj)
    {
        // Objects are destroyed one at a time, oldest first, every 0.5 seconds; ten queued objects
        // take about five seconds to clear.
        basketList.Add(obj);

        // The flag keeps a single drain coroutine running; later adds just extend its queue.
        if (!isActivate)
        {
            StartCoroutine(ActivateBasket());
        }
    }

    IEnumerator ActivateBasket()
    {
        GameObject go_Clone = null;

        isActivate = true;

        while (true)
        {
            yield return new WaitForSeconds(0.5f);

            // The loop ends once the queue is empty and clears the flag, so the next AddBasket
            // starts a fresh coroutine.
            if (basketList.Count == 0)
                break;

            go_Clone = basketList[0];
            basketList.RemoveAt(0);

            Destroy(go_Clone);
        }

        isActivate = false;

        yield return null;
    }
}
