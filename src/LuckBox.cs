/*
 * Falling pickup box: when enabled it drifts downward at a speed scaled by the spawner's
 * velocityPercent, and it follows later speed changes through the player's event. The first player
 * contact while playing grants a random buff, shows it, and destroys the box. A clear-screen event
 * also destroys it.
 */
using UnityEngine;

public class LuckBox : MonoBehaviour
{

    //是否已触发,防止重复触发
    private bool isTrigger;

    //初始化速度
    private Vector3 boxVelocity;

    //旋转速度
    private float rotateSpeed = 30.0f;


    // Start is called before the first frame update
    void Start()
    {
       
    }

    void OnEnable()
    {
        Init();
        // These subscriptions are paired with removals in OnDisable, so a destroyed box no longer
        // receives player events.
        Player.Instance.ClearScreenEvent += DestroySelf;
        Player.Instance.OnUpdateVelocityEvent += ChangeVelocity;
    }

    void OnDisable()
    {
        Player.Instance.ClearScreenEvent -= DestroySelf; 
        Player.Instance.OnUpdateVelocityEvent -= ChangeVelocity;
    }

    void DestroySelf()
    {
        Destroy(this.gameObject);
    }

    void Update()
    {
       
    }


    public void Init()
    {
        Rigidbody mybody = GetComponent<Rigidbody>();


        //设置速度
        // Horizontal drift between -0.5 and 0.5 with a downward speed of 3 after scaling.
        boxVelocity = 3f * new Vector3(Random.Range(-0.5f, 0.5f), -1, 0);

        // Scaled by velocityPercent, so a value of 0 holds the box still.
        mybody.velocity = boxVelocity * Spawner.Instance.velocityPercent;
    }

    /// <summary>
    /// 碰撞事件（盒子与飞机）
    /// </summary>
    /// <param name="other"></param>
    void OnTriggerEnter(Collider other)
    {
        if (!SceneManager.Instance.isPlaying)
        {
            return;
        }
        // Destroy only takes effect at frame end, so this flag stops a second contact in the same
        // frame from granting another buff.
        if (isTrigger)
        {
            return;
        }

        if (other.gameObject.layer == Layer.player)
        {
            isTrigger = true;
            SoundSys.Instance.PlaySoundByType(SoundType.eatBuff);
            // Integer Range excludes its upper bound, giving 1 to 7, so the pick is never None or
            // MaxLenth.
            int i = Random.Range(1, (int)BuffType.MaxLenth);
            BuffType buff = (BuffType)i;

            //应用道具
            //播放获得效果弹窗的动画
            BuffShowType showType = BuffShowType.Normal;
            switch (buff)
            {
                case BuffType.PowerShell:
                case BuffType.Laser:
                case BuffType.SplitShell:
                case BuffType.RotateShell:
                case BuffType.DoubleFire:
                    // The same number is passed as a WeaponType, so these buff values must line up
                    // with WeaponType values.
                    Player.Instance.GetWeaponBuff((WeaponType)i, out showType);
                    break;
                case BuffType.AddFirePower:
                    Player.Instance.StartAddFirePower();
                    break;
                case BuffType.AddFireSpeed:
                    Player.Instance.StartAddShootSpeed();
                    break;
                case BuffType.MaxLenth:
                    break;
                default:
                    break;
            }

            // showType stays Normal unless GetWeaponBuff sets it.
            PlayWindow.Instance.WeaponAnimation(buff, showType);
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// 时间停止
    /// </summary>
     private void ChangeVelocity(bool isChange)
    {
        Rigidbody mybody = GetComponent<Rigidbody>();
        // Reapplies the stored base velocity against the current percent; the flag passed in is
        // not used.
        mybody.velocity = boxVelocity * Spawner.Instance.velocityPercent;
    }


    /// <summary>
    /// 碰触增加的Buff类型
    /// </summary>
    public enum BuffType
    {
        None = 0,
        PowerShell = 1,
        Laser = 2,
        SplitShell = 3,
        RotateShell = 4,
        DoubleFire = 5,
        AddFirePower = 6,
        AddFireSpeed = 7,
        /// <summary>
        /// Used as the exclusive upper bound of the random pick, so a new buff placed before it
        /// joins the draw.
        /// </summary>
        MaxLenth = 8,
    }
}
