using UnityEngine;
using System.Collections.Generic;

public partial class Hero : MonoBehaviour {

    public static GlobalGameEnum.heroEnum type; //тип руки героя
    //контроль гравитации срабатывает при присвоении, делать используя не как переменную использовать свойство
    public GlobalGameEnum.heroGravityEnum gravity {
        // Setting this property also applies the change to the physics engine. Off only disables
        // gravity on this body, while Positive and Negative also overwrite the global
        // Physics.gravity, which affects every rigidbody in the scene.
        get { return _gravityType; }
        set { //контроль гравитации, задания её значения в соответствии с переменной гравитации
            switch (value) {
                case GlobalGameEnum.heroGravityEnum.Off:
                    rigidbody.useGravity = false;
                    break;
                case GlobalGameEnum.heroGravityEnum.Positive:
                case GlobalGameEnum.heroGravityEnum.Negative:
                    rigidbody.useGravity = true;
                    // The enum value is used directly as an index into _gravitations, so the enum
                    // order must match the array order: Positive, Negative, then a zero vector.
                    Physics.gravity = _gravitations[(int)value];
                    break;
            }
            _gravityType = value; //присваивание новой переменной гравитации
        }
    }
    public static Vector3 startPosition; //создаётся на стартовой сцене (startLevel) при старте игры
    public static GlobalGameEnum.heroAnimDopEnum dopAnimation;
    public static bool isDeath;
    public static bool isDead;

    private AnimationController _animController; //масштабируемый компонентт, отвечает за привязку внутриигровых событий к анимации
    /// <summary>
    /// Indexed by (int)type, so the heroEnum order must match the order of these counts.
    /// </summary>
    private int[] _quantityFx = new int[]{2, 1, 0}; //количество эффектов у главных героев(stone, liquid, arm)

    private GameObject[] _fx = null; //здесь хранится копия эффектов (свечение, аура) героев, изначально пуст, заполняется на старте игрвы
    private GlobalGameEnum.heroGravityEnum _gravityType = GlobalGameEnum.heroGravityEnum.Positive;
    private float _maxSpeed = 1.5f; //максимальная скорость камня, если она достигается, то гравитация перестаёт на него воздействать, а соответственно и инерция
    private bool _collisionFlag; //флаг наличия столкновений
    private Vector3 _ray; //переменная содержит вектор от центра rigidbody камня до грани кубика
    private RaycastHit _hit; //объект для анализа луча _ray
    private int _angle; //наклон грани кубика на просободе
    private float _landingDistanse = 0.4f; //длина _ray при приземлении на кубик
    private bool _scaleSolidFlag; //независимый флаг для ScaleAnimation()
    private GameObject liquidSlipFX; //присваивается значения только у герея lquid, это эффекты скольжения, когда он ещё в воде
    private GameObject liquidPermanentFX; //присваивается значения только у герея lquid, это эффекты скольжения, когда он вышел из воды
    private GlobalGameEnum.heroAnimMovEnum nameAnim = GlobalGameEnum.heroAnimMovEnum.waiting_0;
    private bool isEnergy; //переменная содержит является ли поднятая звезда цельной или нет

    private SelectTypeOfHero ingame;

    private float _waitingTime; //время начала ожидания, обнуляется в случае движения камня
    private float _checkTime = 7f; //время задержки перед проигрыванием анимации ожидания (по идеи равно продолжительности просмотра заставки на игровой сцене)
    private float _blinkTime; //время начала проигрывания случайных анимаций пока находишься на горизонтальной поверхности (вылетает муха)
    private float _checkBlinkTime = 3f; //периодичность запуска анимации

    private Vector3 _saveVelosity; //переменная переменная хранит скорость в случае входа камня в состояние смерти, когда скорость обнуляется

    /// <summary>
    /// Keys are the values SwitchAngle returns, -1 (a steep surface, outside every sector) included,
    /// so the lookup in Update finds every angle a probe can store.
    /// </summary>
    private Dictionary<int, float> _runoffDistanse = new Dictionary<int, float>(){
        {0, 1f}, {30, 1f}, {45, 1f}, {60, 1f}, {330,1f}, {315,1f}, {300,1f}, {-1, 1f}
    }; // словарь для соответствия длина луча соответственно углу наклона поверхности

    /// <summary>
    /// Order matches heroGravityEnum: down 3.81, up 3.81, and zero for Off.
    /// </summary>
    private Vector3[] _gravitations = new Vector3[]{
        Vector3.down * 3.81f, Vector3.up * 3.81f, Vector3.zero
    }; // гравитации в зависимости от типов

    /// <summary>
    /// Fixed at five slots. A sixth simultaneous contact is silently not recorded.
    /// </summary>
    private Transform[] _collisionsArr = new Transform[5]; // массив в котором пока что максимально находится 5 столкновений, понадобится для входа в состояние невесомости

    private bool velNorm;

    void Start () { //тут ясно

        isDead = false; // поле возрождения камня в случае смерти

        ingame = Camera.main.GetComponent<SelectTypeOfHero>(); //строчка для получения более удобного доступа компоненту SelectTypeOfHero
        _blinkTime = Time.time + _checkBlinkTime; //запуск таймера мушек

        dopAnimation = GlobalGameEnum.heroAnimDopEnum.off; //отключить доп.анимацию


        _animController = GetComponent<AnimationController>(); //получить масштабирующий компонент

        SwitchGravity(); //изменение гравитации в зависимости от типа

        if (type == GlobalGameEnum.heroEnum.Liquid) { // получить доп.эффекты скольжения для жидких героев
            liquidSlipFX = transform.FindChild("slipFX").gameObject;
            liquidPermanentFX = transform.FindChild("permanentFX").gameObject;
        }

        // Only the listed count of children is looked up. With a count of 0, _fx stays an empty
        // array and ParticleControll returns before touching it.
        _fx = new GameObject[_quantityFx[(int)type]];
        for(int i = 0; i < _quantityFx[(int)type]; i++)
            _fx[i] = transform.FindChild("fx" + (i + 1)).gameObject;

        // Two startFx children are expected on every hero prefab. FindChild returning null here
        // would throw.
        for(int i = 0; i < 2; i++)
            Destroy(transform.FindChild("startFx" + (i + 1)).gameObject, 0.5f);

        //если анимация не вид 0, например если он вернулся после открытия портала, то после спавна нового камня должен держать туже грань, что и до открытия портала
        //поэтому связываем состояние до открытия портала с новым с помощью статического поля (оно не унчитожается) currentIndex, но после смерти оно сбрасывается в 0
        if (AnimationController.currentIndex != (int)GlobalGameEnum.heroAnimMovEnum.fly) { //если 0, анимация изменится в Update()
            // For Solid, slide and runoff poses are folded back to their landing pose of the same
            // angle. For example, slip_45 and runoff_45 become landing_45. Any pose after slip_0 is
            // reset to fly.
            if(type == GlobalGameEnum.heroEnum.Solid) { //если камень, то ещё это значения ограничиваются, чтобы не вернулся на некоторые грани
                switch (AnimationController.currentIndex) {
                    case (int)GlobalGameEnum.heroAnimMovEnum.slip_30 : case (int)GlobalGameEnum.heroAnimMovEnum.runoff_30 : AnimationController.currentIndex = (int)GlobalGameEnum.heroAnimMovEnum.landing_30; break;
                    case (int)GlobalGameEnum.heroAnimMovEnum.slip_45 : case (int)GlobalGameEnum.heroAnimMovEnum.runoff_45 : AnimationController.currentIndex = (int)GlobalGameEnum.heroAnimMovEnum.landing_45; break;
                    case (int)GlobalGameEnum.heroAnimMovEnum.slip_60 : case (int)GlobalGameEnum.heroAnimMovEnum.runoff_60 : AnimationController.currentIndex = (int)GlobalGameEnum.heroAnimMovEnum.landing_60; break;
                    case (int)GlobalGameEnum.heroAnimMovEnum.slip_0 : AnimationController.currentIndex = (int)GlobalGameEnum.heroAnimMovEnum.landing_0; break;
                    case (int)GlobalGameEnum.heroAnimMovEnum.landing_30 : case (int)GlobalGameEnum.heroAnimMovEnum.landing_45 : case (int)GlobalGameEnum.heroAnimMovEnum.landing_60 : case (int)GlobalGameEnum.heroAnimMovEnum.landing_0 : break;
                    default : AnimationController.currentIndex = (int)GlobalGameEnum.heroAnimMovEnum.fly; break;
                }
            }
            _animController.StartAnimation(AnimationController.currentIndex, false, 1f); //проигрывается анимация, сигнал на всякий случай не быть застревшим на границах вне допустимых условий игры
        }
    }

    void Update () {
        // While dead or frozen by StartPoint or FinishPoint, no timers, raycasts or gravity
        // switching run.
        if (isDeath) return; //если герой мертв, то тут дела оканчиваются
        Waiting();
        Blink();

        ParticleControll(false); //мушки и ожидание начинаются, эффекты передвижения пропадают

        if (dopAnimation != GlobalGameEnum.heroAnimDopEnum.off)
            _animController.StartDopAnimation((int)dopAnimation); //получить доп.анимацию

        // Above 1.5 units per second gravity is switched off, so the body stops accelerating.
        // Below that speed, gravity is restored for the hero type on every frame.
        if (rigidbody.velocity.magnitude >= _maxSpeed) { //если скорость камня достигает максимальной, то камень становится в состояние невесомости
            gravity = GlobalGameEnum.heroGravityEnum.Off;
        } else
            SwitchGravity(); //изменение гравитации согласно типу камня

        _hit = new RaycastHit();
        if (_collisionFlag) {
            // For Liquid and Aero the probe points between gravity and motion. Solid always probes
            // straight along gravity.
            _ray = (Physics.gravity.normalized + rigidbody.velocity.normalized).normalized;
            if (type == GlobalGameEnum.heroEnum.Solid)
                _ray = Physics.gravity.normalized;

            // A miss leaves _hit at its default, whose distance is 0. That is why the next line
            // tests for distance != 0 and not the return value.
            if (Physics.Raycast(transform.position, _ray, out _hit, _runoffDistanse[_angle])) { }
            if (_hit.distance != 0) {
                if (_hit.transform.tag == GlobalGameEnum.objectTag.CollisionPlane.ToString()) { //если луч нашёл объект с тэгом CollisionPlane, то...
                    _angle = SwitchAngle(_hit.transform.rotation.eulerAngles.z); //получаем угол его грани
                    Slip(); //запускаем скользжение грани к данному углу

                    // Index 11 is the flat-surface slide. On a flat surface the permanent effect
                    // plays instead of the slip effect.
                    if (liquidSlipFX != null && AnimationController.currentIndex != (int)GlobalGameEnum.heroAnimMovEnum.slip_0) { //это особенность герея lquid в том, что он проигрывает эффекты, которые создают иллюзию прилипания воды к грани, если объект скользит по грани вода, то эти эффекты останавливаются ...
                        liquidSlipFX.particleEmitter.emit = true;
                        liquidPermanentFX.particleEmitter.emit = false;
                    } else if (liquidSlipFX != null) {
                        liquidSlipFX.particleEmitter.emit = false;
                        liquidPermanentFX.particleEmitter.emit = true;
                    }
                }
            } else {
                Runoff(); //если камень спустился с угла, то запускается данная анимация
                if (liquidSlipFX != null) {
                    liquidSlipFX.particleEmitter.emit = false;
                    liquidPermanentFX.particleEmitter.emit = true;
                }
            }
            ScaleAnimation(); //масштабирование происходит тут

            //если есть коллизия, то ожидание обнуляется
            if (_angle != 0 && type != GlobalGameEnum.heroEnum.Solid)
                _waitingTime = Time.time;
        } else { // если коллизий нет, но соответственно игрок не весь, то проигрывается анимация полёта, обнуляется время ожидания и эффектов места нет
            _waitingTime = Time.time;

          // While airborne, the probe follows the direction of motion, so landing is detected
          // ahead of travel, only within 0.4 units.
          _ray = rigidbody.velocity.normalized;
          if (type == GlobalGameEnum.heroEnum.Solid) //у него гравитация действует перпендикурярно граням
                _ray = Physics.gravity.normalized;

            if (Physics.Raycast(transform.position, _ray, out _hit, _landingDistanse)) {
                //поясню почему так: в момент переключения поверхностей, которые строго ставятся под 45 градусов, луч может найти объект прямо около камня, и из-за этого камень может сменить анимацию и потеряет немного позиции, но неоч
                if (_hit.distance != 0 && AnimationController.currentIndex == (int)GlobalGameEnum.heroAnimMovEnum.fly) {
                    if (_hit.transform.tag == GlobalGameEnum.objectTag.CollisionPlane.ToString()) {
                        _angle = SwitchAngle(_hit.transform.rotation.eulerAngles.z);
                        Landing(); //проигрывается анимация приземления
                        ScaleAnimation();
                      }
                } else
                    _animController.StartAnimation((int)GlobalGameEnum.heroAnimMovEnum.fly,false, 1f); //иначе запускается анимация полёта
            }
        }
        Debug.DrawRay(transform.position, _ray, Color.cyan);
        // The flag is cleared every frame. The loop below sets it again if any contact is still
        // recorded, so the airborne branch runs only once every slot is empty.
        _collisionFlag = false;


        //поясню: если камень находится в активном состоянии, то есть ни коллизий ровно на 100%, но чтобы этого избежать добавлен этот кусок, если камень находится в активном состоянии и его velocity нормализованный больше единицы, то камень начинает лететь по инерции (velNorm = true), как только все коллизии обнуляются, velNorm сбрасывается так, чтобы объект не держал заданный вектор скорости и не вернулся в то же состояние в котором был до обнуления коллизий
        for(int i = 0; i < _collisionsArr.Length; i++)
            if (_collisionsArr[i] != null) {
                velNorm = _collisionFlag = true;
                return;
            }
        // On the first frame with no contacts after having some, speed is kept but redirected
        // along the current gravity. This stops the hero coasting along its last surface
        // direction.
        if (gravity != GlobalGameEnum.heroGravityEnum.Off && velNorm) {
            velNorm = false;
            rigidbody.velocity = _gravitations[(int)gravity].normalized * rigidbody.velocity.magnitude;
        }

        // аффект к тому, чтобы камень летел, а не паркурил по столбам на платоне
        if (type == GlobalGameEnum.heroEnum.Solid && !Pause.IsPaused)
            rigidbody.AddForce(new Vector3(0, -3.81f, 0));
    }

    void OnCollisionStay(Collision collision) {
        if (collision.gameObject.tag != "CollisionPlane")
            return;

        // Vertical walls, rounded to 90 or 270 degrees, are never recorded as contacts or used for
        // parenting.
        if (Mathf.Round(collision.transform.rotation.eulerAngles.z) == 90f || Mathf.Round(collision.transform.rotation.eulerAngles.z) == 270f)
            return;

        if (type == GlobalGameEnum.heroEnum.Solid) { //у камня гравитация персоекдикуарлна граням, прочее нет (зато грани бесконечно толстые для других)
            _ray = Physics.gravity.normalized;

            if (Physics.Raycast(transform.position, _ray, out _hit, _landingDistanse) && collision.transform == _hit.transform) {
                // Parenting to a rotating or SolidParent object makes the hero follow that
                // object's transform.
                if (_hit.transform.parent.gameObject.GetComponent<RotationMotion>() != null || _hit.transform.parent.tag == GlobalGameEnum.objectTag.SolidParent.ToString())
                    transform.parent = _hit.transform.parent;
                int colCount = 0;

                for(int i = 0; i < _collisionsArr.Length; i++) //это условие тоже для невесомости
                    if (_collisionsArr[i] != null)
                        colCount++;
                // With exactly one contact, a very high drag pins the hero in place. Any other
                // count unparents it and restores normal drag.
                if (colCount != 1) { //вот оно
                    transform.parent = null;
                    rigidbody.drag = 1f;
                } else {
                    rigidbody.drag = 1000f;
                }
            }
        }
        // The same surface is stored at most once. A new one takes the first empty slot.
        for(int i = 0; i < _collisionsArr.Length; i++)
            if (_collisionsArr[i] == collision.transform)
                return;

        for (int i = 0; i < _collisionsArr.Length; i++)
            if (_collisionsArr[i] == null) {
                _collisionsArr[i] = collision.transform;
                break;
            }
    }

    void OnCollisionExit(Collision collision) {
        if (collision.gameObject.tag != "CollisionPlane") //это тоже для невесомости
            return;

        for (int i = 0; i < _collisionsArr.Length; i++)
            if (_collisionsArr[i] == collision.transform)
                _collisionsArr[i] = null;
    }

    void OnTriggerEnter(Collider collider) {
        if (collider.gameObject.tag == GlobalGameEnum.objectTag.Star.ToString()) { //поднял звезду
            // Any star object not named exactly "star" gives 60 seconds and counts towards
            // achievement 8. The plain "star" gives 15 seconds and the energy sound set.
            if (collider.gameObject.name != "star"){
				GlobalDataKeeper.RiseAchievmentProgress ((int)GlobalDataKeeper.AchievmentsNames.firstFind,1);
                isEnergy = false;
                ingame.AddTime(60); //добавление времени
            } else {
                isEnergy = true;
                ingame.AddTime(15);
            }
            Joy(); //соответствующие анимации и смайлики на гл. персонаже
        }

        if (collider.gameObject.name == "bullet" && type == GlobalGameEnum.heroEnum.Solid) { //попал якорь
            _waitingTime = Time.time;
            // Angles not listed here, such as 60 and 300, play no anchor animation.
            switch(_angle) { //такой проигрывается анимация крепления верёвки к потолку камня
                case 0 : _animController.StartDopAnimation((int)GlobalGameEnum.heroAnimDopEnum.anger_0); break;
                case 30 : case 330 : _animController.StartDopAnimation((int)GlobalGameEnum.heroAnimDopEnum.anger_30); break;
                case 45 : case 315 : _animController.StartDopAnimation((int)GlobalGameEnum.heroAnimDopEnum.anger_45); break;
            }
        }

        if (collider.gameObject.name == "curiosityCollider") { //попал триггер любопытства
            Destroy(collider.gameObject);
            Curiosity();
        }
        if (collider.gameObject.name == "fearCollider") { //триггер страха
            Fear();
        }
    }

    void ParticleControll(bool emit) {
        // Compares only the first effect's state, so all effects are assumed to always be toggled
        // together. Counts this hero's own effects: in the frame a form change replaces it, the
        // static type already names the new form.
        if (_fx.Length == 0 || _fx[0].particleEmitter.emit == emit)
            return;
        for (int i = 0; i < _fx.Length; i++) //все эффекты падают
            _fx[i].particleEmitter.emit = emit;
    }

    void Landing() {
        switch(_angle) { //в зависимости от виде анимации приземления
            case 0 : _animController.StartAnimation((int)GlobalGameEnum.heroAnimMovEnum.landing_0, true, 1f); break;
            case 30 : case 330 : _animController.StartAnimation((int)GlobalGameEnum.heroAnimMovEnum.landing_30, true, 1f); break;
            case 45 : case 315 : _animController.StartAnimation((int)GlobalGameEnum.heroAnimMovEnum.landing_45, true, 1f); break;
            case 60 : case 300 : _animController.StartAnimation((int)GlobalGameEnum.heroAnimMovEnum.landing_60, true, 1f); break;
        }

        ParticleControll(true); //запуск эффектов перемещения

        switch(type) {//в зависимости от type камня
            case GlobalGameEnum.heroEnum.Solid : SoundController.SoundPlay(SoundController.soundName.solidLanding); break;
            case GlobalGameEnum.heroEnum.Liquid : SoundController.SoundPlay(SoundController.soundName.liquidLanding); break;
            case GlobalGameEnum.heroEnum.Aero : break;
        }
    }

    void Slip() {
        switch(_angle) { //запуск анимации скольжения по углу
            case 0 : _animController.StartAnimation((int)GlobalGameEnum.heroAnimMovEnum.slip_0, false, 1f); break;
            case 30 : case 330 : _animController.StartAnimation((int)GlobalGameEnum.heroAnimMovEnum.slip_30, false, 1f); break;
            case 45 : case 315 : _animController.StartAnimation((int)GlobalGameEnum.heroAnimMovEnum.slip_45, false, 1f); break;
            case 60 : case 300 : _animController.StartAnimation((int)GlobalGameEnum.heroAnimMovEnum.slip_60, false, 1f); break;
        }
    }

    void Runoff() {
        switch(_angle) { //запуск анимации схода у угла
            case 30 : case 330 : _animController.StartAnimation((int)GlobalGameEnum.heroAnimMovEnum.runoff_30, true, 1f); break;
            case 45 : case 315 : _animController.StartAnimation((int)GlobalGameEnum.heroAnimMovEnum.runoff_45, true, 1f); break;
            case 60 : case 300 : _animController.StartAnimation((int)GlobalGameEnum.heroAnimMovEnum.runoff_60, true, 1f); break;
        }
    }

    void Waiting() {
        // Fires only in the frame where the idle time, rounded, equals _checkTime, and only when
        // the hero is not parented. A _waitingTime of 0 means the timer has never been started.
        if (Mathf.Round(Time.time - _waitingTime - _checkTime) == 0f && transform.parent == null && _waitingTime != 0) {
            switch(_angle) { // запуск анимации ожидания по углам
                case 0 : nameAnim = GlobalGameEnum.heroAnimMovEnum.waiting_0; break;
                case 30 : case 330 : nameAnim = GlobalGameEnum.heroAnimMovEnum.waiting_30; break;
                case 45 : case 315 : nameAnim = GlobalGameEnum.heroAnimMovEnum.waiting_45; break;
            }
        // Random.value can return exactly 1, giving 3, which is clamped so the sound stays
        // within idle1 to idle3.
        int rand = (int)(Random.value * 3);
        if (rand == 3)
                rand = 2;

        SoundController.SoundPlay(SoundController.soundName.idle1 + rand);

            _animController.StartAnimation((int)(nameAnim), true, 1f);
            // The next wait is measured from when this animation ends, so the idle animation
            // cannot restart while it is still playing.
            _waitingTime = Time.time + animation[type.ToString().ToLower() + "_" + nameAnim.ToString()].length;
        }
    }

    void Blink() { // запуск анимации мушек
        // Same rounding window as Waiting, with a period of 3 seconds. It is skipped while the
        // idle animation is playing.
        if (Mathf.Round(Time.time - _blinkTime - _checkBlinkTime) == 0f && transform.parent == null && !animation.IsPlaying(type.ToString().ToLower() + "_" + nameAnim.ToString())) {
            switch((GlobalGameEnum.heroAnimMovEnum)AnimationController.currentIndex) {
                case GlobalGameEnum.heroAnimMovEnum.fly :  _animController.StartBlinkAnimation((int)GlobalGameEnum.heroAnimBlinkEnum.blink_fly); break;
                case GlobalGameEnum.heroAnimMovEnum.landing_30 : case GlobalGameEnum.heroAnimMovEnum.slip_30 : case GlobalGameEnum.heroAnimMovEnum.runoff_30 :
                    _animController.StartBlinkAnimation((int)GlobalGameEnum.heroAnimBlinkEnum.blink_30); break;
                case GlobalGameEnum.heroAnimMovEnum.landing_45 : case GlobalGameEnum.heroAnimMovEnum.slip_45 : case GlobalGameEnum.heroAnimMovEnum.runoff_45 :
                    _animController.StartBlinkAnimation((int)GlobalGameEnum.heroAnimBlinkEnum.blink_45); break;
                case GlobalGameEnum.heroAnimMovEnum.landing_0 : case GlobalGameEnum.heroAnimMovEnum.slip_0 :
                    _animController.StartBlinkAnimation((int)GlobalGameEnum.heroAnimBlinkEnum.blink_180); break;
            }
            _blinkTime = Time.time + _checkBlinkTime;
        }
    }

    void Joy() { // запуск анимации смайликов
        switch((GlobalGameEnum.heroAnimMovEnum)AnimationController.currentIndex) {
            case GlobalGameEnum.heroAnimMovEnum.landing_0 : case GlobalGameEnum.heroAnimMovEnum.slip_0 :
                if (type != GlobalGameEnum.heroEnum.Solid)
                    _animController.StartDopAnimation((int)GlobalGameEnum.heroAnimDopEnum.joy_fly);
                else
                    _animController.StartDopAnimation((int)GlobalGameEnum.heroAnimDopEnum.joy_180);
                break;
            case GlobalGameEnum.heroAnimMovEnum.fly : _animController.StartDopAnimation((int)GlobalGameEnum.heroAnimDopEnum.joy_fly); break;
            case GlobalGameEnum.heroAnimMovEnum.landing_30 : case GlobalGameEnum.heroAnimMovEnum.slip_30 : case GlobalGameEnum.heroAnimMovEnum.runoff_30 :
                _animController.StartDopAnimation((int)GlobalGameEnum.heroAnimDopEnum.joy_30);
                break;
            case GlobalGameEnum.heroAnimMovEnum.landing_45 : case GlobalGameEnum.heroAnimMovEnum.slip_45 : case GlobalGameEnum.heroAnimMovEnum.runoff_45 :
                _animController.StartDopAnimation((int)GlobalGameEnum.heroAnimDopEnum.joy_45);
                break;
        }

        SoundController.SoundPlay(SoundController.soundName.star);
        if(isEnergy)
            SoundController.SoundPlay((SoundController.soundName)Random.Range(7, 9));
        else
            SoundController.SoundPlay((SoundController.soundName)Random.Range(9, 11));
    }

    /// <summary>
    /// Freezes the hero and stores its velocity so PostAnimation can restore it. The isDeath guards
    /// make repeated calls harmless.
    /// </summary>
    void PrivAnimation() {
        if (isDeath)
            return;
        isDeath = true;
        rigidbody.useGravity = false;
        _saveVelosity = rigidbody.velocity;
        rigidbody.velocity = Vector3.zero;
    }

    void PostAnimation() {
        if (!isDeath)
            return;
        isDeath = false;
        rigidbody.useGravity = true;
        rigidbody.velocity = _saveVelosity;
    }

    void ScaleAnimation() { // масштабирование произойдёт только тогда, когда камень ненадолго окончательно останавливается, то есть проигралась какая-либо анимация схода или приземления

        // While parented, scaling runs only once. Once unparented, it runs on every call.
        if (transform.parent != null && _scaleSolidFlag)
            return;
        _scaleSolidFlag = true;
        bool sideFlag = false;
        // Angles below 180 are tilted one way and the 300 to 330 range the other way. Aero mirrors
        // the side because its gravity is reversed.
        if (_angle < 180)
            sideFlag = true;

        if (type == GlobalGameEnum.heroEnum.Aero)
            sideFlag = !sideFlag;

        if (_angle != 0)
            _animController.Scale(sideFlag);
    }

    /// <summary>
    /// Maps a z rotation to the nearest supported surface angle. For example, 40 becomes 45 and 320
    /// becomes 315. The gaps 61 to 299 return -1.
    /// </summary>
    int SwitchAngle(float hitAngle) {
        if ( (hitAngle >= 0 && hitAngle < 15) || (hitAngle > 345 && hitAngle <= 360) )
            return 0; //6-ист сектор
        if (hitAngle >= 15 && hitAngle < 37)
            return 30; //2 сек
        if (hitAngle >= 37 && hitAngle < 53)
            return 45; //1 сек
        if (hitAngle >= 53 && hitAngle <= 61)
            return 60; //характерно для определённых домиков
        // 5 сектор
        if (hitAngle > 323 && hitAngle <= 345)
            return 330;
        //3 сек
        if (hitAngle > 307 && hitAngle <= 323)
            return 315; //4 сек
        if (hitAngle >= 299 && hitAngle <= 307)
            return 300; //характерно для определённых домиков
        return -1;
    }

    void SwitchGravity() { //в зависимости от типа камня
        switch(type) { //устанавливается гравитация
            case GlobalGameEnum.heroEnum.Solid : case GlobalGameEnum.heroEnum.Liquid :
                gravity = GlobalGameEnum.heroGravityEnum.Positive; //позитивная 
                break;
            case GlobalGameEnum.heroEnum.Aero :
                gravity = GlobalGameEnum.heroGravityEnum.Negative; // негативная
                break;
        }
    }

    public void Death() { //смерть камня
        isDead = true;
        // The prefab name is built from the enum name, for example "SolidDeath", so the prefab
        // names must match heroEnum.
        GameObject go = Instantiate(Resources.Load("Prefabs/Hero/" + type.ToString() + "Death"), transform.position, Quaternion.Euler(Vector3.zero)) as GameObject; //спавн анимации
        SmoothFollow2D.target = go.transform; //соответсвенно меняется объект слежения у камеры
        Destroy(gameObject); //удаление камня
        Camera.main.GetComponent<WinWindow>().enabled = true; // show lose window (win stays false)
    }
}
