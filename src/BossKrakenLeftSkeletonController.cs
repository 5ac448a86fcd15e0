/*
 * Left-side kraken skeleton. It mirrors the skeleton, starts 1000 units left of its placed
 * position and clears isRight, so completeAction slides it back out to the left.
 */
using UnityEngine;

public class BossKrakenLeftSkeletonController : BossKrakenClassController {
    public override void setupAnimation(int uIdx, AbstractBossSkill bossSkill)
    {
        bossSkill_ = bossSkill;
        skeletonAnimation = GetComponent<SkeletonAnimation>();
        skeletonAnimation.skeleton.FlipX = true;
        skeletonAnimation.state.SetAnimation(0,"start",false);
        skeletonAnimation.state.AddAnimation(0,"wait",true,0);
        isRight = false;
        UIndex = uIdx;
        bPos_ = transform.localPosition;
        transform.localPosition = new Vector3(bPos_.x-1000,bPos_.y,bPos_.z);
        StartCoroutine(startAnimation());
    }
}
