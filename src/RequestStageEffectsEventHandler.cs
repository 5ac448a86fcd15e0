/// <summary>
/// Delegate that returns the stage effects object on request.
/// </summary>
public delegate AbstractStageEffects RequestStageEffectsEventHandler();
