/// <summary>
/// Delegate that returns the stage data controller on request.
/// </summary>
public delegate AbstractStageDataController RequestDataControllerEventHandler();
