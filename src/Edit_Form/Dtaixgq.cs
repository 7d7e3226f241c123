/*
 * Declared for CodeStr's static field F9, which is its only use.
 */
namespace CTtoCode.Edit_Form
{
    public class Dtaixgq : FormBase
    {
    }
}
