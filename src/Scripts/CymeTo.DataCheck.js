// The functions a data check script (Validations.cCode) calls, for a page in the browser. The server
// (Helpers/DataCheckHelper.cs) runs this file first, then puts its own pass, fail, ExecuteSQL, Model and
// the rest in their place, so the same script runs on either side.
var DataCheck = this, Model = '[{}]', recordID = null, appVersion = '', nValidationUID = null;
var passed = null; // true after pass(), false after fail(), null before either

function pass(message) { passed = true; }
function fail(message) { passed = false; }

function post(action, fields, callback) {
  var body = new URLSearchParams(fields), token = document.querySelector('[name=__RequestVerificationToken]');
  if (token) body.append('__RequestVerificationToken', token.value);
  fetch('/DataCheck/' + action, { method: 'POST', body: body, credentials: 'same-origin' })
    .then(function (r) { return r.text(); })
    .then(function (text) { if (callback) callback(text ? JSON.parse(text) : {}); });
}

// The rows of the data check's SQL named cFunctionName (DataCheckSQL), handed to callback.
function ExecuteSQL(cFunctionName, callback) {
  post('ExecuteSQL', { nValidationUID: nValidationUID, cFunctionName: cFunctionName, uid: recordID }, callback);
}
function ExecuteSQLParams(cFunctionName, parameters, callback) {
  post('ExecuteSQLParams', { nValidationUID: nValidationUID, cFunctionName: cFunctionName, uid: recordID, parameters: parameters }, callback);
}
function UpdateRecipients(cFunctionName, callback) { if (callback) callback(); }
function Debug(message, obj) { post('Debug', { message: message, obj: obj == null ? '' : JSON.stringify(obj) }); }
function RemoveUTCOffset(date) { post('RemoveUTCOffset', { date: date }); }

// The page's fields by name (the extended data's fields are named as the others).
function field(name) { return document.querySelector('[name="' + name + '"]'); }
function GetValue(name) { var f = field(name); return f ? f.value : ''; }
function SetValue(name, value) { var f = field(name); if (f) f.value = value; }
function GetName(name) { return name; }
function SafeNull(value) { return value == null ? '' : String(value); }
var GetExValue = GetValue, SetExValue = SetValue, GetExName = GetName;
function IsExEnabled(name) { var f = field(name); return !!f && !f.disabled; }

function Alert(message) { alert(message); }
function Confirm(message) { return confirm(message); }
function Prompt(message) { return prompt(message); }
function AddValidation(name, message) { var f = field(name); if (f && f.setCustomValidity) f.setCustomValidity(message || ''); }
function updateModel(model) { }
function executeDataCheck(name) { }
function Execute(name) { }

// The program's mode, as the application reports it (DataCheck/GetAppModuleType: 0 MET/TEAM, 3 mobile, 4 portal).
function mode(type) {
  var request = new XMLHttpRequest(), body = new URLSearchParams({ appModuleType: type }), token = field('__RequestVerificationToken');
  if (token) body.append('__RequestVerificationToken', token.value);
  request.open('POST', '/DataCheck/GetAppModuleType', false);
  request.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
  request.send(body.toString());
  return request.responseText === 'true';
}
function IsMetteam() { return mode(0); }
function IsMetteamMobile() { return mode(3); }
function IsCustomerPortal() { return mode(4); }
function ToolAssignmentMode() { return false; }
