/*
 * Drives a goalkeeper's dive. A Move method picks one of the goal positions, and evaluateTarget
 * turns it into a normalized direction, distance and height. updateParamToAnimator writes these
 * values to this Animator and to the clone's Animator, then checkJump starts a "save" or "save
 * center" clip. Update watches the current animator state and reopens input and direction writes
 * once the keeper is back in idle or moving. While a save clip plays, OnAnimatorIK pulls the hands
 * toward the ball target, weighted by curves and by side, and a ball collision drops that weight
 * to zero.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Groups three bone Transforms for one arm, serializable so they can be assigned in the Inspector.
/// </summary>
[Serializable]
public class ArmSystem2
{
    public Transform bone1;
    public Transform bone2;
    public Transform bone3;
}
public class GoalKeeper2 : MonoBehaviour
{

    /// <summary>
    /// Static handle set in Awake; if several keepers exist, the last one to wake is the one
    /// stored.
    /// </summary>
    public static GoalKeeper2 share;

    /// <summary>
    /// Starts as an empty delegate, so OnCollisionEnter can invoke it without a null check even
    /// when nothing has subscribed.
    /// </summary>
    public static Action EventBallHitGK = delegate { };
    public Transform _ball;
    public Transform _ballTarget;

    public bool canjump = false;
    public Transform[] positions;
    Animator _animator;
    public Animator _animatorSave;
    public AnimationCurve unityFreeHitWeight;
    public AnimationCurve distanceWeight;
    public AnimationCurve distanceWeight1;
    public ArmSystem2 armLeft;
    public ArmSystem2 armRight;
    bool isLook = true;
    public bool useFBBIK = true;
    public bool isEvaluateTarget = true;
    public bool updateParams = true;
    public bool isShot = false;
    public bool useLimb = false;


    public float _weight = 1f;


    /// <summary>
    /// _minDistance and _maxDistance bound the horizontal gap used by evaluateTarget; gaps outside
    /// this range are clamped before being mapped onto 0..1.
    /// </summary>
    public float _minDistance = 0.4f;
    public float _maxDistance = 2.4f;
    /// <summary>
    /// _minHeight and _maxHeight map target height onto 0..1, but height is not clamped, so with
    /// the defaults a y of 0.15 gives -0.1 and a y of 2.1 gives 1.2.
    /// </summary>
    public float _minHeight = 0.3f;
    public float _maxHeight = 1.8f;

    float _freeTime = 0.5f;
    public float _predictFactor = 2f;
    public float _delayFactor = 1f;

    public float _goalKeeperZ = -0.5f;

    public bool jumpright;
    public bool jumpleft;
    public bool ispreesed;

    public float _jumpDuration = 1f;

    public float hitWeight;

    /// <summary>
    /// Multiplier on the IK hit weight: 1 until the ball touches the keeper, 0 afterwards until
    /// reset restores it.
    /// </summary>
    public int _isTouchedTheBall = 1;

    AnimationCurve curveLinear = AnimationCurve.Linear(10f, 0f, 0f, 1f);
    float _height;
    float _distance;
    /// <summary>
    /// 0 for dives to the right-hand positions, 1 for the left-hand, up and bottom positions;
    /// OnAnimatorIK also uses it to split IK weight between the hands.
    /// </summary>
    public float _direction;

    public Transform _endPoint;

    float _temp;

    float _freeTimeCount;

    float _startTime;

    bool updateFrame;

    public float _speedBall;

    Vector3 _previousPos;

    float _deltaPos;
    public float _timeLeftForBallToReachEndPoint;


    public bool _isJumped;

    public bool _Isfootballshoot;

    Vector3 posTemp;


    public bool _updateDirection;

    public bool _isShootEnd;

    void Awake()
    {
        share = this;
        _animator = GetComponent<Animator>();
        // Records the spawn position in a static field so reset can put the keeper back after each
        // dive.
        myownsavedtransform = this.transform.position;
    }

    public static Vector3 myownsavedtransform;

    void Start()
    {
        // Subscribes to static events; OnDestroy removes these handlers so the static events do
        // not keep calling a destroyed keeper.
        Shoot.EventShoot += eventShootBegin;
        GoalDetermine.EventFinishShoot += eventShootFinish;

        // Reads BallTarget.share, GoalKeeperClone.share and Shoot.share, so those objects need to
        // exist and have assigned share before this Start runs.
        _ballTarget = BallTarget.share.transform;
        _animatorSave = GoalKeeperClone.share.GetComponent<Animator>();
        _ball = Shoot.share.transform;
        _previousPos = _ball.position;
        // Begins in the no-shot state, so FixedUpdate does nothing until eventShootBegin clears
        // this flag.
        _isShootEnd = true;

    }

    static Action ie;
    void eventShootBegin()
    {
        // A new shot re-arms the jump flag and lets FixedUpdate mark frames again.
        _isJumped = false;
        _isShootEnd = false;
        
    }

    void eventShootFinish(bool isGoal, Area area)
    {
        _isShootEnd = true;
    }

    void OnDestroy()
    {
        Shoot.EventShoot -= eventShootBegin;
        GoalDetermine.EventFinishShoot -= eventShootFinish;
    }

    //trueLength la do dai thao tac save
    float trueLength;
    void FixedUpdate()
    {
        // Only marks updateFrame while a shot is in progress; LateUpdate consumes the mark.
        if (_isShootEnd)
            return;


        updateFrame = true;
        return;
    }


    public Material _matGK;


    void Update()
    {

        AnimatorStateInfo stateInfo = _animator.GetCurrentAnimatorStateInfo(0);


        // Back in idle, the keeper accepts a new Move input and lets direction and parameters be
        // rewritten.
        if (stateInfo.IsName("idle"))

        {
            ispreesed = false;
            updateParams = true;
            _updateDirection = true;
            _isJumped = false;
        }
        if (stateInfo.IsName("idle") || stateInfo.IsName("move left") || stateInfo.IsName("move right") && !_animator.IsInTransition(0))
        {
            updateParams = true;
            _updateDirection = true;
            _isJumped = false;
        }
        else if (stateInfo.IsName("save") || stateInfo.IsName("save center"))
        {
            // doJump sets isShot, so the first frame the save state is seen stores that clip's
            // length in trueLength and clears the flag.
            if (isShot)
            {


                isShot = false;
                trueLength = stateInfo.length;
            }



            updateParams = true;
            // During a save the direction parameter is frozen, so a later updateParamToAnimator
            // leaves it unchanged mid-dive.
            _updateDirection = false;
        }
        else
        {
            updateParams = false;
            _updateDirection = false;
        }




    }

    /// <summary>
    /// Each Move method passes one entry of positions to evaluateTarget; ispreesed allows only one
    /// dive until Update sees idle again. Right-side targets use direction 0, the rest use 1.
    /// </summary>
    public void MoveRight()
    {
        if (!ispreesed)
        {
            ispreesed = true;
            // positions needs at least eight entries; these methods treat indices 0-7 as top-left,
            // top-right, left, right, bottom-left, bottom-right, up and bottom.
            evaluateTarget(0f, positions[3].position.y, positions[3].position.x);
        }
    }

    public void MoveLeft()
    {
        if (!ispreesed)
        {
            ispreesed = true;
            evaluateTarget(1f, positions[2].position.y, positions[2].position.x);
        }
    }
    public void MoveUpward()
    {
        if (!ispreesed)
        {
            ispreesed = true;
            evaluateTarget(1f, positions[6].position.y, positions[6].position.x);
        }
    }
    public void MoveBottom()
    {
        if (!ispreesed)
        {
            ispreesed = true;
            evaluateTarget(1f, positions[7].position.y, positions[7].position.x);
        }
    }
    public void MoveTopRight()
    {
        if (!ispreesed)
        {
            ispreesed = true;
            evaluateTarget(0f, positions[1].position.y, positions[1].position.x);
        }
    }
    public void MoveTopLeft()
    {
        if (!ispreesed)
        {
            ispreesed = true;
            evaluateTarget(1f, positions[0].position.y, positions[0].position.x);
        }
    }
    public void MoveBottomRight()
    {
        if (!ispreesed)
        {
            ispreesed = true;
            evaluateTarget(0f, positions[5].position.y, positions[5].position.x);
        }
    }
    public void MoveBottomLeft()
    {
        if (!ispreesed)
        {

            ispreesed = true;
            evaluateTarget(1f, positions[4].position.y, positions[4].position.x);
        }
    }
    void OnAnimatorIK()
    {
        // Recomputed on every IK pass, so the hands follow the curve over the save clip's
        // progress.
        hitWeight = GetHitWeight(unityFreeHitWeight);


        _animator.SetIKPosition(AvatarIKGoal.LeftHand, _ballTarget.position);
        _animator.SetIKPosition(AvatarIKGoal.RightHand, _ballTarget.position);


        // Weight splits by side: with _direction 1 the left hand gets _weight*hitWeight*2 and the
        // right hand 0; with _direction 0 it is the reverse.
        _animator.SetIKPositionWeight(
           AvatarIKGoal.LeftHand,
            (_weight * hitWeight * (_direction * 2f))
        );

        _animator.SetIKPositionWeight(
            AvatarIKGoal.RightHand,
            (_weight * hitWeight * ((1f - _direction) * 2f))
        );

    }

    void LateUpdate()
    {

        if (!updateFrame)
            return;

        updateFrame = false;
    }
    public void UpdateIK()
    {

    }

    /// <summary>
    /// Returns curve(normalizedTime) * distanceWeight(|z gap between target and ball|) *
    /// _isTouchedTheBall while a save clip plays and the target is below 2.5 in y, else 0. Example:
    /// curve 0.8 and distance weight 0.5 give 0.4 while the ball is untouched, and 0 after contact.
    /// </summary>
    float GetHitWeight(AnimationCurve curve)
    {
        AnimatorStateInfo stateInfo = _animator.GetCurrentAnimatorStateInfo(0);
        if (stateInfo.IsName("save") || stateInfo.IsName("save center"))
        {


            if (_ballTarget.position.y < 2.5f )
            {
                return _isTouchedTheBall * curve.Evaluate(stateInfo.normalizedTime) * distanceWeight.Evaluate(Mathf.Abs(_ballTarget.position.z - _ball.position.z));
            }
            else
            {
                return 0;
            }

        }
        else
        {
            return 0f;
        }
    }

    /// <summary>
    /// Derives timing from the clone's current clip. Example: a 1.2 s clip with _delayFactor 1
    /// gives _jumpDuration 1.2; a target 6 units ahead of a ball moving 10 units/s in z leaves 0.6
    /// s, and with _predictFactor 2 _startTime is (1.2-0.6)*2 = 1.2.
    /// </summary>
    void checkJump()
    {
        AnimatorStateInfo stateInfo = _animatorSave.GetCurrentAnimatorStateInfo(0);

        _jumpDuration = stateInfo.length * _delayFactor;

        _speedBall = _ball.GetComponent<Rigidbody>().velocity.z;
        _timeLeftForBallToReachEndPoint = (_ballTarget.position.z - _ball.GetComponent<Rigidbody>().position.z) / _speedBall;
        _isJumped = true;
        _startTime = (_jumpDuration - _timeLeftForBallToReachEndPoint) * _predictFactor;

        doJump(_startTime);


    }

    void doJump(float startTime)
    {

        // A normalized _distance below 0.1 means a raw gap under 0.6 with the default 0.4..2.4
        // range, which picks the centre save.
        if (_distance < 0.1f)
        {
            _animator.Play("save center", 0, 0f);

        }
        else
        {
            _animator.Play("save", 0, 0f);
        }

        // Tells Update to capture the save clip length on its next save-state frame.
        isShot = true;

    }

    /// <summary>
    /// Returns the keeper to its spawn point and idle, re-arms ball contact and input, and clears
    /// the jump flags.
    /// </summary>
    public void reset()
    {
        gameObject.transform.position = myownsavedtransform;
        _isTouchedTheBall = 1;
        _isJumped = true;
        _animator.Play("idle");
        jumpleft = false;
        jumpright = false;
        ispreesed = false;

        placeGK();

    }

    void evaluateTarget(float direction, float Myheight, float dist)
    {
        // Only the horizontal gap counts, and its sign is dropped; the side comes from the
        // direction argument.
        float distance = dist - transform.position.x;

        _direction = direction;

        //distance
        //khoang cach tu/den
        distance = Mathf.Abs(distance);
        distance = Mathf.Clamp(distance, _minDistance, _maxDistance);
        // Example with defaults: a gap of 1.4 gives (1.4-0.4)/2.0 = 0.5, while gaps of 0.1 or 3.0
        // clamp to 0 and 1.
        _distance = (distance - _minDistance) / (_maxDistance - _minDistance);


        float height = Myheight;
        height = (height - _minHeight) / (_maxHeight - _minHeight);
        _height = height;
        Debug.LogError("_direction = " + _direction + "\t _distance = " + _distance + "\t  _height = " + _height);

        // Every target evaluation ends in a dive, because updateParamToAnimator calls checkJump.
        updateParamToAnimator();

    }

    void updateParamToAnimator()
    {
        // With the Animator disabled nothing is written and no dive starts.
        if (!_animator.enabled)
            return;

        if (_updateDirection)
        {
            _animator.SetFloat("direction", _direction);
            // Both animators get the same parameters, so the clone's clip, which checkJump uses
            // for timing, matches the one this keeper plays.
            _animatorSave.SetFloat("direction", _direction);
        }


        _animator.SetFloat("distance", _distance);
        _animatorSave.SetFloat("distance", _distance);
        _animator.SetFloat("height", _height);
        _animatorSave.SetFloat("height", _height);

        checkJump();
    }

    private void placeGK()
    {
    }

    public void setUniform(Country country)
    {
        // Loads a texture named after the Country value from Resources; if none exists,
        // Resources.Load returns null and the material is left without a texture.
        _matGK.mainTexture = (Texture2D)Resources.Load("Uniform/UniformFootball_" + country.ToString());
    }


    void OnCollisionEnter(Collision other)
    {
        // Only objects tagged Ball count. The contact drops the IK hit weight to zero, and the
        // event fires only while a shot is still unresolved.
        if (other.gameObject.tag.Equals("Ball"))
        {
            _isTouchedTheBall = 0;
            if (!_isShootEnd)
            {
                EventBallHitGK();
            }
        }

    }

    private void onAnimEnd_Idle() {
        reset();
    }
}
