/*
 * Coin shower: while switched on through SetPlayGoldEffectState, it spawns coin prefabs under this
 * transform every 0.1 seconds at a random horizontal offset. A DieTimer removes each coin after 3
 * seconds. The static Instance is the last one awakened.
 */
using System;
using UnityEngine;

public class GoldSpawn : MonoBehaviour
{
    [Header("金币预置")]
    public GameObject goldPrefab;

    private float _curTimer;
    private bool isPlayGold;

    public static GoldSpawn Instance;


    private float intervalTime = 0.1f;

    private int numberTimes = 1;

    private void Awake()
    {
        Instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        if (!isPlayGold)
        {
            return;
        }
        _curTimer += Time.deltaTime;
        if (_curTimer >= intervalTime)
        {
            // Resetting to zero drops any overshoot. Switching off keeps the partial timer for
            // next time.
            _curTimer = 0;
            for (int i = 0; i < numberTimes; i++)
            {
                PlayGoldEffect();
            }
        }
    }


    private void PlayGoldEffect()
    {
        var item = GameObject.Instantiate(goldPrefab, transform);
        item.transform.localScale= Vector3.one;
        item.transform.localEulerAngles = Vector3.zero;
        // The offset is only along local x, between -3.5 and 3.5.
        item.transform.localPosition= Vector3.right*UnityEngine.Random.Range(-3.5f,3.5f);
        var dieTimer = item.AddComponent<DieTimer>();
        dieTimer.dieTime = 3f;
        dieTimer.isHide = false;
        item.SetActive(true);
    }

    public void SetPlayGoldEffectState(bool isPlay)
    {
        this.isPlayGold = isPlay;
    }
}
