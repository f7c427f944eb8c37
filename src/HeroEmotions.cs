using UnityEngine;

public partial class Hero {

    void Curiosity() { //любопытство
        Emotion(GlobalGameEnum.heroAnimEmotionEnum.curiosity_fly);
    }

    void Fear() { //страх
        Emotion(GlobalGameEnum.heroAnimEmotionEnum.fear_fly);
    }

    /// <summary>
    /// Freezes the hero, plays the emotion for its current pose (the _fly, _30 or _45 clip after
    /// first) and lets it go on with its saved velocity once the clip has ended.
    /// </summary>
    void Emotion(GlobalGameEnum.heroAnimEmotionEnum first) {
        if (isDeath)
            return;
        int pose = 0;
        switch((GlobalGameEnum.heroAnimMovEnum)AnimationController.currentIndex) {
            case GlobalGameEnum.heroAnimMovEnum.landing_30 : case GlobalGameEnum.heroAnimMovEnum.slip_30 : case GlobalGameEnum.heroAnimMovEnum.runoff_30 :
                pose = 1; break;
            case GlobalGameEnum.heroAnimMovEnum.landing_45 : case GlobalGameEnum.heroAnimMovEnum.slip_45 : case GlobalGameEnum.heroAnimMovEnum.runoff_45 :
                pose = 2; break;
        }
        PrivAnimation();
        float length = _animController.StartEmotionAnimation((int)first + pose);
        gameObject.AddComponent<Delay>().addOperation(length, PostAnimation);
    }
}
