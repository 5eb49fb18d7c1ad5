#!/usr/bin/env bash
# Builds the site, serves it with run.sh on a spare port (the database is set aside meanwhile)
# and checks each job through its pages.
cd "$(dirname "$0")/.."
dotnet build src -nologo -v q || exit 1
db=src/App_Data/fViews.db
[ -f $db ] && mv $db $db.keep
port=$((20000 + RANDOM % 20000))
bash run.sh $port > /tmp/fviews-test.log 2>&1 &
trap 'kill $!; wait; rm -f $db $jar $pic src/Files/t$$*; [ -f $db.keep ] && mv $db.keep $db' EXIT
jar=$(mktemp) pic=$(mktemp) && head -c 2000 /dev/urandom > $pic
get() { curl -s -L -b $jar -c $jar "http://127.0.0.1:$port/$1" "${@:2}"; }
has() { local page=$1; shift; for text; do grep -qF -- "$text" <<< "$page" || return 1; done; }
lacks() { ! grep -qF -- "$2" <<< "$1"; }
id() { sqlite3 $db "$1"; }
pass=0 fail=0
t() { if "${@:2}"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi; }
for i in $(seq 60); do get / -f > /dev/null && break; sleep 1; done

t "home page links" has "$(get /)" /LoginndSignup/Signup\" /LoginndSignup/Login\" /LoginndSignup/SignupLancer\" /LoginndSignup/LoginLancer\" /BrowsendProfiles/Profiles\" /Admin/AdminLogin\"

# Clients
get LoginndSignup/Add -F cFname=Ann -F cDname=ann -F pssword=pw -F "picture=@$pic;filename=t$$c.png" > /dev/null
t "client sign-up stores client and picture" has "$(get LoginndSignup/Test)" "/Files/t$$c.png" "(ann)"
t "client picture lands in src/Files" test -f src/Files/t$$c.png
t "client wrong password" has "$(get LoginndSignup/Logincheck -d cDname=ann -d pssword=no)" "Wrong display name"
t "client login reaches menu" has "$(get LoginndSignup/Logincheck -d cDname=ann -d pssword=pw)" "Client menu" cViewResponse
t "job form carries poster" has "$(get LoginndSignup/PostaJob)" 'name="jPosterName" value="ann"'
get LoginndSignup/AddJob -d jName=Site -d jDiscription=shop -d jRate=10 -d jDuration=2w -d jPosterName=ann > /dev/null
get LoginndSignup/AddJob -d jName=Logo -d jPosterName=ann > /dev/null
get LoginndSignup/AddJob -d jName=Menu -d jPosterName=ann > /dev/null
t "posted job listed" has "$(get LoginndSignup/cViewPostedJobs)" "Site: shop"
t "deleted job gone" lacks "$(get LoginndSignup/DpostedJob/$(id "select Id from Jobs where jName='Site'"))" "Site:"
t "client logs out" has "$(get LoginndSignup/DestroySession)" "<h1>fViews</h1>"
get LoginndSignup/DpostedJob/$(id "select Id from Jobs where jName='Logo'") > /dev/null  # logged out: Logo stays

# Freelancers
get LoginndSignup/AddLancer -F lFname=Bob -F lDname=bobby -F password=pw -F country=NZ -F rate=5 -F "picture=@$pic;filename=t$$l.png" > /dev/null
t "freelancer picture lands in src/Files" test -f src/Files/t$$l.png
t "freelancer shows on profiles" has "$(get BrowsendProfiles/Profiles)" "/Files/t$$l.png" "Bob  (bobby), NZ, rate 5"
t "freelancer wrong password" has "$(get LoginndSignup/LogincheckLancer -d lDname=bobby -d password=no)" "Wrong display name"
t "freelancer login reaches menu" has "$(get LoginndSignup/LogincheckLancer -d lDname=bobby -d password=pw)" "Freelancer menu"
t "all jobs listed with bid link" has "$(get LoginndSignup/LviewAllJobs)" "Logo by ann" "Bid?rJname=Logo"
get LoginndSignup/SaveBid -d rJname=Logo -d rName=bobby -d rDuration=1w -d rRate=9 -d rDiscription=hire > /dev/null
get LoginndSignup/Logincheck -d cDname=ann -d pssword=pw > /dev/null
curl -s http://127.0.0.1:$port/LoginndSignup/Add -F cDname=eve -F "picture=@$pic;filename=t$$e.png" > /dev/null  # another client
t "client reads the bid" has "$(get LoginndSignup/cViewResponse)" "bobby: hire, rate 9, 1w"

# Admin
t "admin pages need admin login" has "$(get Admin/ViewAllClints)" "User name"
t "admin wrong password" has "$(get Admin/alog -d cFname=siteadmin -d pssword=no)" "Admin login"
t "admin login" has "$(get Admin/alog -d cFname=siteadmin -d pssword=ADMIN_PASSWORD_PLACEHOLDER)" "Freelancer display name"
t "admin adds client" has "$(get Admin/Add -F cFname=Cy -F cDname=cy -F "picture=@$pic;filename=t$$a.png")" "(cy)" "/Files/t$$a.png"
t "admin adds freelancer" has "$(get Admin/AddLan -F lFname=Dee -F lDname=deedee -F "picture=@$pic;filename=t$$b.png")" "(deedee)" "/Files/t$$b.png"
t "admin add without picture fails" has "$(get Admin/Add -F cDname=nopic -F "picture=@/dev/null;filename=")" "could not be saved"
t "admin pictures land in src/Files" test -f src/Files/t$$a.png -a -f src/Files/t$$b.png
found=$(get Admin/Search -d cDname=bob)
t "search finds by part of display name" has "$found" "(bobby)"
t "search leaves the others out" lacks "$found" "(deedee)"
t "removed client gone" lacks "$(get Admin/rClient/$(id "select cId from Clients where cDname='cy'"))" "(cy)"
t "removed freelancer gone" lacks "$(get Admin/rLancer/$(id "select lId from Lancers where lDname='deedee'"))" "(deedee)"

# Visitor pages
codes=$(for p in Home/Browse Home/SignupL Home/Login Home/Profiles BrowsendProfiles BrowsendProfiles/Browse; do get $p -o /dev/null -w "%{http_code} "; done)
t "visitor pages open" test "$codes" = "200 200 200 200 200 200 "

echo "$pass passed, $fail failed"
[ $fail = 0 ]
