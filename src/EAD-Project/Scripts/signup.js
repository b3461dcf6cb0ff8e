function ask(url) {
    var r = new XMLHttpRequest();
    r.open("GET", url, false);
    r.send();
    return r.responseText == "true";
}
function check(form) {
    var m = ask("isSameUserName?un=" + encodeURIComponent(form.username.value)) ? "Username is taken" :
        form.semester && !ask("isValidSemester?sem=" + encodeURIComponent(form.semester.value)) ? "Semester must be 1 to 8" : "";
    document.getElementById("msg").textContent = m;
    return !m;
}
