public class qt_condi
{
}
