namespace Gimbal_Control
{
    /// <summary>
    /// 自适应界面类. The form only constructs it: the rescaling itself is done by the form's
    /// GetAllInitInfo and ControlsChange.
    /// </summary>
    class AutoSize
    {
    }
}
