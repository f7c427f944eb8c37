using UnityEngine;

public class Killer : StandardObject {

    public GlobalGameEnum.killerEnum type; // тип убийцы

    private GameObject _laser = null; // для активации лазерного луча

    protected override void Init() { // грузит переменные
        switch(type) {

            case GlobalGameEnum.killerEnum.Fire :
                _particle = new GameObject[]{ transform.FindChild("flame1").gameObject, transform.FindChild("flame2").gameObject };
                _animationName = new string[]{"fire_opening", "fire_burning", "fire_close"};
                _animationObject = new Animation[]{ animation };
                break;
            case GlobalGameEnum.killerEnum.Laser :
                _laser = transform.FindChild("Cube").gameObject;
                _particle = new GameObject[]{ transform.FindChild("leftBook").FindChild("fx").gameObject, transform.FindChild("rightBook").FindChild("fx").gameObject };
                _animationName = new string[]{"laser_open", "laser_work", "laser_close"};
                _animationObject = new Animation[]{ transform.FindChild("leftBook").gameObject.animation, transform.FindChild("rightBook").gameObject.animation };
                break;
            case GlobalGameEnum.killerEnum.Acid :
                break;
            case GlobalGameEnum.killerEnum.Vacuum :
                break;
        }
    }

    protected override void AnimationChoice() {
        // _currentIndex 2 means the closing animation was the last one started, so the killer
        // opens. Otherwise it stays in the working loop. It is closed only when it was working, at
        // index 1.
        if (_itWorks)
            if (_currentIndex == 2) { //если не запущена анимация открытия
                AnimationStart(0);
            if (audio != null)
                audio.Play();
            if (type == GlobalGameEnum.killerEnum.Laser) { //для активации лазера
                    Delay delay = gameObject.AddComponent<Delay>();
                    // The laser beam is enabled only after the first book's opening animation has
                    // finished.
                    delay.addOperation(_animationObject[0][_animationName[0]].length, LaserActive);//через delay в зависимости анимации открытия
                }
            } else
                AnimationStart(1);
        else if (_currentIndex == 1) {
            AnimationStart(2);
            if (audio != null)
                audio.Stop();
            if(_laser != null)
                _laser.active = false;
        }
    }

    protected override void ParticleWork() { // пар и огонь
        if (_particle == null)
            return;
        for(int i = 0; i < _particle.Length; i++)
            if (type == GlobalGameEnum.killerEnum.Laser) { //у лазера эффекты работают только пока проигрывается анимация открытия
                _particle[i].particleEmitter.emit = _animationObject[0].IsPlaying(_animationName[0]);
            } else
                _particle[i].particleEmitter.emit = _itWorks;//всё включено
    }

    private void LaserActive() {
        _laser.active = true;
    }

    void OnTriggerStay(Collider collider) {
        if (collider.gameObject.tag == "Hero" && _itWorks) {
            // Fire and Vacuum never kill the Solid hero. Acid kills any hero; lasers too, but only
            // while the beam object is active.
            if (type == GlobalGameEnum.killerEnum.Fire || type == GlobalGameEnum.killerEnum.Vacuum) { //если пожираетель или огонёк
                if (Hero.type != GlobalGameEnum.heroEnum.Solid)
                    collider.gameObject.GetComponent<Hero>().Death();
            } else // если лазерный луч
                if (_laser == null || _laser.active)
                    collider.gameObject.GetComponent<Hero>().Death();
        }
    }
}
