// The tests (tests/DrasabexTests) reach the service's internal classes (CMDs).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DrasabexTests")]
